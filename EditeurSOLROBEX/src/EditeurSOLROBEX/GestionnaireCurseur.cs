/*
 * Keeps a file and an analyzer, both given at construction. The file can be read and replaced
 * through a property, while the analyzer stays in a private field that nothing exposes.
 */
using SOLROBEX.Database;
using SOLROBEX.File.Analyzer;
using System.Windows.Forms;
using SOLROBEX.File.Algorithms;

namespace EditeurSOLROBEX
{
	public class GestionnaireCurseur
	{
		#region Members
		private Fichier _fichier;
		private IAnalyseur _analyseur;
		#endregion

		#region Public Members
		public Fichier Fichier
		{
			get { return _fichier; }
			set { this._fichier = value; }
		}
		#endregion

		#region Constructeur
		public GestionnaireCurseur(Fichier fichier, IAnalyseur analyseur)
		{
			// Goes through the property setter, which only stores the value in the backing field.
			this.Fichier = fichier;
			this._analyseur = analyseur;
		}
		#endregion
	}
}
