using System;
using System.Collections.ObjectModel;
using System.Reflection;
using SOLROBEX.Norme.File;

namespace SOLROBEX.File.SourceAnalyzer
{
	/// <summary>
	/// Déduction du format d'un fichier à partir de son contenu
	/// </summary>
	public class StandardDetector
	{
		#region Propriétés non sérialisées

		/// <summary>
		/// Collection des analyseurs : la déduction de la norme est réalisée au travers de plusieurs analyseurs
		/// </summary>
		private Collection<AnalyzerBase> analyzers = new Collection<AnalyzerBase>();
		/// <summary>
		/// Chemin d'accès au fichier à analyser
		/// </summary>
		private string filePath;

		/// <summary>
		/// Chemin d'accès au fichier à analyser
		/// </summary>
		public string FilePath
		{
			get { return filePath; }
			set { filePath = value; }
		}
		/// <summary>
		/// Collection des normes référencées dans la solution
		/// </summary>
		private NormeFileCollection normes;
		/// <summary>
		/// Collection des normes référencées dans la solution
		/// </summary>
		public NormeFileCollection Normes
		{
			get { return normes; }
		}

		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="normes">Collection des normes référencées dans la solution</param>
		/// <param name="filePath">Chemin d'accès au fichier dans le système</param>
		public StandardDetector(NormeFileCollection normes, string filePath)
		{
			this.normes = normes;
			this.filePath = filePath;
			// Checks normes before normes.Normes, so a null collection is tolerated here.
			if (normes == null || normes.Normes.Count == 0)
				return;
			// Only reached when at least one norm exists; otherwise the analyzer list stays empty
			// and Analyze returns null.
			analyzers = GetAnalyzers(normes);
		}
		#endregion

		#region Méthodes

		/// <summary>
		/// Analyse du fichier au travers de plusieurs analyseurs
		/// </summary>
		/// <returns>La norme déduite</returns>
		public FileFormatBase Analyze()
		{
			if (analyzers == null || analyzers.Count == 0)
				return null;

			FileFormatBase format = null;

			// The first analyzer that recognises the file wins; order follows GetTypes, so it is
			// not guaranteed between the XML and text analyzers.
			for (int i = 0; i < analyzers.Count; i++)
			{
				NormeFile normeFound = analyzers[i].GetNorme(filePath);
				if (normeFound != null)
				{
					format = analyzers[i].AllocateFormat();
					// AllocateFormat builds the format without a norm, so the detected norm must
					// be assigned here before returning.
					format.Norme = normeFound;
					break;
				}
			}
			return format;
		}

		#endregion

		#region Méthodes privées et utilitaires

		/// <summary>
		/// Alloue les règles de déduction -- génération une liste d'analyseurs pour chaque type de description de normes
		/// </summary>
		/// <param name="normes">Collection des normes référencées dans la solution</param>
		/// <returns>La liste des analyseurs allouées</returns>
		private static Collection<AnalyzerBase> GetAnalyzers(NormeFileCollection normes)
		{
			Collection<AnalyzerBase> list = new Collection<AnalyzerBase>();
			Assembly assembly = Assembly.GetAssembly(typeof(AnalyzerBase));

			// Investigation de tous les sous-classes existantes de AnalyzerBase
			Type[] types = assembly.GetTypes();
			// Only direct subclasses of AnalyzerBase in this assembly are picked up, including
			// non-public ones such as AnalyzerTXT; a deeper subclass is skipped.
			foreach (Type type in types)
				if (type.BaseType == typeof(AnalyzerBase))
				{
					// Allocation de l'analyseur
					ConstructorInfo ci = type.GetConstructor(new Type[] { typeof(NormeFileCollection) });
					// Each subclass must declare a constructor taking only a NormeFileCollection;
					// without it ci is null and the call throws.
					AnalyzerBase analyzer = (AnalyzerBase)ci.Invoke(new object[] { normes });
					list.Add(analyzer);
				}
			return list;
		}

		#endregion

	}
}
