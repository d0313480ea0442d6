/*
 * Declares an empty public helper class with no members, so it carries no state or behavior.
 */
using DevExpress.XtraEditors.Repository;
using SOLROBEX.Database;
using SOLROBEX.File.Algorithms;
using System.Windows.Forms;

namespace EditeurSOLROBEX.Controls.Helpers
{
	#region AutoComboBox
	public class AutoComboBoxHelper
	{
	}
	#endregion
}
