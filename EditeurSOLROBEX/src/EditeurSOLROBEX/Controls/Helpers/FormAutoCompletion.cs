using DevExpress.XtraGrid.Views.Grid;
using SOLROBEX.Database;
using SOLROBEX.File.AutoCompletion;
using System.Windows.Forms;

namespace EditeurSOLROBEX.Controls.Helpers
{
	/// <summary>
	/// Helper de la grid autocompletion
	/// </summary>
	public class FormAutoCompletion
	{
	}
}
