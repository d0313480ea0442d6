/*
 * Keeps grid recap layouts in the application settings, in a two-level dictionary keyed by norm
 * name and then by sub-group code. SauveLayout copies a grid's layout into a model and stores it,
 * and ChargeLayout fetches that model and applies it back to a grid.
 */
using System;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using SOLROBEX.Norme;
using SOLROBEX.ControlTool;
using EditeurSOLROBEX.Properties;
using EditeurSOLROBEX.Utilities;
using EditeurSOLROBEX.GrillesRecap;

namespace EditeurSOLROBEX.GrillesRecap
{
	/// <summary>
	/// Conteneur de données permettant la persistance du layout des grilles lors d'une sauvegarde de session.
	/// </summary>
	[Serializable]
	public class ParametrageLayoutGridRecap : XmlSerialisableDictionary<XmlSerialisableDictionary<ModeleRecap>>
	{
		/// <summary>
		/// Creates an empty dictionary in Settings.Default.Layouts on first use, so callers never
		/// get null.
		/// </summary>
		public static ParametrageLayoutGridRecap Instance()
		{
			if (Settings.Default.Layouts == null)
				Settings.Default.Layouts = new ParametrageLayoutGridRecap();
			return Settings.Default.Layouts;
		}

        public bool ExistLayout(string normeName, string virtualNodeName)
        {
			if (normeName == null || virtualNodeName == null)
				return false;
			// A missing or null entry at either level counts as no layout.
			if (!ContainsKey(normeName) || this[normeName] == null || !this[normeName].ContainsKey(virtualNodeName) || this[normeName][virtualNodeName] == null)
				return false;
			return true;
        }

		public void SauveLayout(GridView gview, ModeleRecap modele, string normeName, SousGroupe sgNorme)
		{
			if (gview == null || normeName == null || sgNorme == null || modele == null)
				return;
			if (!ContainsKey(normeName))
				this[normeName] = new XmlSerialisableDictionary<ModeleRecap>();

			// Overwrites any model already stored for this norm and sub-group code.
			modele.GetLayoutFromGridView(gview);       
			this[normeName][sgNorme.Code] = modele;
		}

		public void ChargeLayout(GridView gview, out ModeleRecap modele, string normeName, SousGroupe sgNorme)
		{
			// If an argument is null, the caller gets an empty model rather than null.
			modele = new ModeleRecap(null);
			if (gview == null || normeName == null || sgNorme == null)
				return;
			// The entry must exist for both keys, which ExistLayout can confirm first; otherwise
			// the dictionary indexer throws KeyNotFoundException.
			modele = this[normeName][sgNorme.Code];
			modele.RestaureLayoutToGridView(gview, sgNorme);

		}
	}
}
