using SOLROBEX.Norme.File;
using System.Collections.ObjectModel;

namespace SOLROBEX.File.SourceAnalyzer
{

	/// <summary>
	/// Classe abstraite servant de classe mère à la déduction de norme d'un fichier.
	/// </summary>
	public abstract class AnalyzerBase
	{
		
		#region Propriétés non serialisées
		
		/// <summary>
		/// Objet conteneur des normes dont on veut déduire la norme du fichier.
		/// </summary>
		private NormeFileCollection normes;
		/// <summary>
		/// Liste des rubriques indispensables au processus d'allocation de normes : la rubrique contient une liste de valeurs sourozre et des valeurs correpondantes en sortie.
		/// </summary>
		private Collection<string> normeRubs = new Collection<string>();

		/// <summary>
		/// Liste des rubriques indispensables au processus d'allocation de normes : la rubrique contient une liste de valeurs sourozre et des valeurs correpondantes en sortie.
		/// </summary>
		protected Collection<string> NormeRubs
		{
			// Only the rubrique names are kept here; the matching of a value to a norm goes
			// through Normes.GetNormeFile.
			get { return this.normeRubs; }
		}

		/// <summary>
		/// Objet conteneur des normes dont on veut déduire la norme du fichier.
		/// </summary>
		protected NormeFileCollection Normes
		{
			get { return normes; }
		}

		#endregion

		#region Constructeurs

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="normes">Objet conteneur des normes dont on veut déduire la norme du fichier.</param>
		protected AnalyzerBase(NormeFileCollection normes)
		{
			this.normes = normes;

			// Runs in the base constructor, before any derived constructor body, so the list of
			// rubriques is ready for every GetNorme call made afterwards.
			this.GenerateListRubriquesNormes();
		}

		#endregion

		#region Méthodes privées et utilitaires

		/// <summary>
		/// Génération des listes de valeurs sourozre et les valeurs correspondantes en sortie.
		/// <remarks>Cette opération s'effectue lorsque l'on charge la liste des normes</remarks>
		/// </summary>
		private void GenerateListRubriquesNormes()
		{
			// With no norms the list stays empty rather than null, so IndexOf on NormeRubs returns
			// -1 and text analysis finds nothing.
			if (this.normes == null || this.normes.Normes == null || this.normes.Normes.Count == 0)
				return;

			// Rebuilt on each call; a norm whose RubriqueNorme is null or empty adds no entry, and
			// two norms sharing one rubrique add it twice.
			normeRubs = new Collection<string>();
			foreach (NormeFile norme in normes.Normes)
				if (!string.IsNullOrEmpty(norme.Norme.References.RubriqueNorme))
					normeRubs.Add(norme.Norme.References.RubriqueNorme);
		}

		#endregion

		#region Méthodes abstraites

		/// <summary>
		/// Déduction de la norme du fichier à analyser.
		/// </summary>
		/// <param name="filePath">Chemin d'accès au fichier à analyser</param>
		/// <returns>La norme du fichier si elle a été trouvée</returns>
		public abstract NormeFile GetNorme(string filePath);

		/// <summary>
		/// Alloue un format de fichier pour la norme détectée
		/// </summary>
		/// <returns>Le format de fichier alloué</returns>
		public abstract FileFormatBase AllocateFormat();

		#endregion
	}
}
