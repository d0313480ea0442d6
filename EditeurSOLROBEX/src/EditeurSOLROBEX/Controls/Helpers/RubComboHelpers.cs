/*
 * Declares an empty public helper class with no fields, properties or methods.
 */
using SOLROBEX.Norme.Config.ViewRub;
using SOLROBEX.File.Algorithms;
using SOLROBEX.Database;
using DevExpress.XtraEditors.Repository;

namespace EditeurSOLROBEX.Controls.Helpers
{
	public class RubComboHelpers
	{
	}
}
