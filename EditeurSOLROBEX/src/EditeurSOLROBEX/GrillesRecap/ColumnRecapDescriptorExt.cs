/*
 * Grid column that shows, for each recap row, the text an extension builds from that row's
 * sub-group: the extension's queries are run on the sub-group and the results are formatted
 * through its display pattern.
 */
using SOLROBEX.Database;
using SOLROBEX.Norme;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace EditeurSOLROBEX.GrillesRecap
{
	class ColumnRecapDescriptorExt : ColumnRecapDescriptor
	{
		private Extension Extension;
		public ColumnRecapDescriptorExt(Extension ext)
			: base(ext.ID, ext.Name, typeof(string), true)
		{
			Extension = ext;
		}
		public override object GetValue(object component)
		{
			// Rows of other types, and rows that have no sub-group for this column's property
			// name, give a null cell.
			if (!(component is RowRecap))
				return null;

			SousGroupe sg = (component as RowRecap).GetSousGroupe(fPropertyName);

			if( sg != null && Extension != null)
			{
				var dp = new DisplayPattern(Extension.DisplayPattern);
				
				return dp.GetDisplayString(new Queries(sg, Extension.Queries));
			}

			return null;
		}
		/// <summary>
		/// Left empty, so edits to this column are discarded.
		/// </summary>
		public override void SetValue(object component, object val)
		{
		}
	}
}
