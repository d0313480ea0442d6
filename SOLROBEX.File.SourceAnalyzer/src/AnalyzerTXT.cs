using System;
using System.Text;
using System.IO;
using SOLROBEX.Norme.File;

namespace SOLROBEX.File.SourceAnalyzer
{
	/// <summary>
	/// Description d'un fichier au format SOLROBEX.
	/// </summary>
	class AnalyzerTXT : AnalyzerBase
	{

		#region Constructeurs

		/// <summary>
		/// Constructeur.
		/// <remarks>Initialisation des règles de déduction de norme</remarks>
		/// </summary>
		/// <param name="normes">Conteneur des normes pouvant servir à l'analyse</param>
		public AnalyzerTXT(NormeFileCollection normes)
			: base(normes)
		{
		}

		#endregion

		#region Méthodes

		/// <summary>
		/// Déduction de la norme du fichier à analyser.
		/// </summary>
		/// <param name="filePath">Chemin d'accès au fichier à analyser</param>
		/// <returns>La norme du fichier si elle a été trouvée</returns>
		public override NormeFile GetNorme(string filePath)
		{
			NormeFile normeFile = null;
			bool normeFound = false;

			try
			{
				// Read with the system default code page, not UTF-8.
				using (StreamReader srDoc = new StreamReader(filePath, Encoding.Default))
				{
					string line = string.Empty;
					int i = 0;
					// Only the first 1000 lines are read, and reading stops at the first rule
					// whose source is a known rubrique and whose destination names a known norm.
					while (i<1000 && !normeFound && (line = srDoc.ReadLine()) != null)
					{
						// A line is treated as "source, 'destination', ..."; lines with fewer than
						// two comma parts are ignored but still count towards the limit.
						string[] outParts = line.Split(',');
						if (outParts.Length >= 2)
						{
							// La première partie contient la source de la règle.
							string source = outParts[0].Trim();
							// La deuxième partie contient l'élément final de la règle.
							string destination = outParts[1].Trim().Trim('\'');
	
							if (this.NormeRubs.IndexOf(source) != -1)
							{
								NormeFile result = this.Normes.GetNormeFile(destination);
								if (result != null)
								{
									normeFound = true;
									normeFile = result;
								}
							}
						}
						i++;
					}
				}
				return normeFile;
			}
			catch (Exception)
			{
				return null;
			}
		}

		public override FileFormatBase AllocateFormat()
		{
			return new FileFormatSOLROBEXText(null);
		}
		#endregion
	}
}
