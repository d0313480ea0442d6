using System;
using System.IO;
using System.Xml;
using SOLROBEX.Norme.File;

namespace SOLROBEX.File.SourceAnalyzer
{
	/// <summary>
	/// Description d'un fichier au format base de données XML
	/// </summary>
	public class AnalyzerPRIVIVAN : AnalyzerBase
	{
		#region Méthodes d'analyse

		/// <summary>
		/// Déduction de la norme du fichier à analyser.
		/// </summary>
		/// <param name="filePath">Chemin d'accès au fichier à analyser</param>
		/// <returns>La norme du fichier si elle a été trouvée</returns>
		public override NormeFile GetNorme(string filePath)
		{
			try
			{
				using (StreamReader srDoc = new StreamReader(filePath))
				{
					// XmlResolver is set to null so external entities and DTDs are not fetched
					// while reading.
					XmlReader xmlRead = new XmlTextReader(srDoc) { XmlResolver = null };
					// Only the first Norme element in this namespace counts; a file with no such
					// element, or using another namespace, yields null.
					if (!xmlRead.ReadToDescendant("Norme", SOLROBEX.Database.Fichier.XmlNamespace))
						return null;
					// The text content of the element is the norm name looked up in the
					// collection; an unknown name gives whatever GetNormeFile returns for it.
					string normeName = xmlRead.ReadString();
					return this.Normes.GetNormeFile(normeName);
				}
			}
			catch (IOException)
			{
				return null;
			}
			catch (InvalidOperationException)
			{
				return null;
			}
			catch (XmlException)
			{
				return null;
			}
		}
		
		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur.
		/// <remarks>Initialisation des règles de déduction de norme</remarks>
		/// </summary>
		/// <param name="normes">Conteneur des normes pouvant servir à l'analyse</param>
		public AnalyzerPRIVIVAN(NormeFileCollection normes)
			: base(normes)
		{
		}

		#endregion

		#region Méthodes

		public override FileFormatBase AllocateFormat()
		{
			// The format is created with no norm; StandardDetector sets Norme right after
			// allocation.
			return new FileFormatDB(null);
		}
		#endregion

	}
}
