using System.Collections.Generic;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using SOLROBEX.Database;

namespace EditeurSOLROBEX.Utilities
{
    public static class HelperGridView
    {
        /// <summary>
        /// Montre dans la grille toutes les rubriques de la structure du sous-groupe, renseignées
        /// ou non.
        /// </summary>
        public static void RefreshGridView(GridControl grid, GridView view, SousGroupe sg)
        {
            List<BindableRubrique> rows = new List<BindableRubrique>();
            if (sg != null && sg.Structure.Rubriques != null)
            {
                foreach (SOLROBEX.Norme.Rubrique structure in sg.Structure.Rubriques)
                    rows.Add(new BindableRubrique(sg.GetOrCreateRubrique(structure)));
            }
            // Le même sous-groupe garde sa liste, mise à jour : la ligne et l'éditeur ouverts restent.
            List<BindableRubrique> shown = grid.DataSource as List<BindableRubrique>;
            if (shown != null && shown.Count > 0 && shown[0].Rubrique.Parent == sg)
            {
                shown.Clear();
                shown.AddRange(rows);
                rows = shown;
            }
            grid.MainView = view;
            grid.DataSource = rows;
        }
    }
}
