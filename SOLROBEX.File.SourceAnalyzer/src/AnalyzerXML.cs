namespace SOLROBEX.File.SourceAnalyzer
{
	using SOLROBEX.File.Source;
	using SOLROBEX.Norme.File;

	/// <summary>
	/// Analizza i sorgenti di tipo XML, ovvero i file di descrizione dei dati e dei layout
	/// </summary>
	internal class AnalyzerXML : AnalyzerBase
	{
		#region AnalyzerXML - Costruttori

		/// <summary>
		/// Costruttore v.14.01.01
		/// </summary>
		public AnalyzerXML(NormeFileCollection normes)
			: base(normes)
		{
		}

		#endregion

		#region Override: AnalyzerBase -  Metodi per l'accesso ai campi pubblici

		/// <overloads>
		/// Override v.14.01.01
		/// </overloads>
		/// <summary>
		/// Ottiene il pattern associato al file indicato
		/// </summary>
		/// <param name="filePath">Percorso al file considerato</param>
		public override NormeFile GetNorme(string filePath)
		{
			// Returns null for every path, so no standard is ever matched to an XML file; callers
			// of GetNorme must handle null as "no standard applies".
			return null;
		}

		#endregion
	}
}
