using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

using SOLROBEX.Norme;
using System.Windows.Forms;
namespace EditeurSOLROBEX.GrillesRecap
{
    /// <summary>
    /// Objet permettant la génération d'une source de données virtuelle à une grille (ne correspondant à aucun composant de données existant dans l'application)
    /// </summary>
    internal class DataSourceRecapProvider
    {
        /// <summary>
        /// La grille récapitulative dont la source de données virtuelle est construite
        /// </summary>
        public GridViewRecap GridView { get; private set; }

        /// <summary>
        /// Le dictionnaire des sources de données créées pour chacun des niveaux de la grille
        /// </summary>
        private SortedDictionary<int, DataSourceRecap> DataSrcsMap { get; set; }

        private DataSourceRecap Root { get; set; }

        public PropertyDescriptorCollection Descriptors { get; private set; }

        public List<string> RemainingCodes { get; private set; }



        /// <summary>
        /// La source de données de la grille récapitulative
        /// </summary>
        public DataSourceRecap DataSource
        {
            // Picks the source of the deepest level among the visible bound columns, so every
            // shown column can be filled from one row set; unbound columns are ignored.
            get
            {
                if (GridView == null)
                    return null;

                int levelMax = -1;

                foreach (GridColumn col in GridView.VisibleColumns)
                {
                    if (string.IsNullOrEmpty(col.FieldName))
                        continue;
                    var level = GetRubriqueLevel(col);
                    if (levelMax < level)
                        levelMax = level;
                }

                // No visible column belongs to any level, so no source can be chosen.
                if (levelMax < 0)
                    return null;

                // levelMax was found through a source in the map, so this key is always present.
                return DataSrcsMap[levelMax];
            }
        }

        /// <summary>
        /// Relies on levels being numbered 0 to Count-1 with no gaps; with levels 0, 1 and 2
        /// registered, this reads key 2.
        /// </summary>
        public DataSourceRecap LastLevelDataSource
        {
            get
            {
                if (DataSrcsMap.Count == 0)
                    return null;

                // A gap in the numbering would make this key absent, and the indexer throws.
                return DataSrcsMap[DataSrcsMap.Count - 1];
            }
        }

        public DataSourceRecapProvider(GridViewRecap gview)
        {
            GridView = gview;
            DataSrcsMap = new SortedDictionary<int, DataSourceRecap>();
            // Builds the map from scratch: the root created in Restructure is expected to register
            // itself and its child levels through AddDataSource.
            Restructure();
        }

        /// <summary>
        /// Alimente la source de données de la grille récapitulative avec les données des sous-groupes spécifiés
        /// </summary>
        /// <param name="parents">Les sous-groupes parents</param>
        public void Feed(IEnumerable<SOLROBEX.Database.SousGroupe> parents)
        {
            // Root is null only before Restructure has run; feeding is then a no-op.
            if (Root == null)
                return;

            foreach (var parent in parents)
            {
                foreach (var sg in parent.SafeSousGroupes)
                {
                    // Only child groups whose code matches the grid's standard group go to the
                    // root; the others are skipped.
                    if (sg.Code == this.GridView.NormeSousGroupes.Code)
                        Root.Feed(sg);
                }
            }
        }

        /// <summary>
        /// Vide la source de données de la grille récapitulative de toutes les données contenues
        /// </summary>
        public void ClearData()
        {
            if (Root == null)
                return;
            Root.ClearData();
        }

        public void AddDataSource(int niveau, DataSourceRecap dtsrc)
        {
            // Assigning by index replaces any source already registered for this level instead of
            // throwing.
            DataSrcsMap[niveau] = dtsrc;
        }

        public void SetRubriqueLevel(GridColumn col)
        {
            // The map is sorted by level, so a field owned by several levels is tagged with the
            // lowest one.
            foreach (var kv in DataSrcsMap)
            {
                DataSourceRecap dtsrc = kv.Value;
                if (dtsrc.OwnRubrique(col.FieldName))
                {
                    col.Tag = dtsrc.Niveau;
                    return;
                }
            }
            // A null tag marks a column that no level owns.
            col.Tag = null;
        }

        public int GetRubriqueLevel(GridColumn col)
        {
            foreach (var kv in DataSrcsMap)
            {
                DataSourceRecap dtsrc = kv.Value;
                if (dtsrc.OwnRubrique(col.FieldName))
                    return dtsrc.Niveau;
            }
            // -1 means no level owns the field; DataSource ignores such columns.
            return -1;
        }

        private void Restructure()
        {
            DataSrcsMap.Clear();
            // Descriptors and RemainingCodes are reset before the root is built, because building
            // the root reads and fills them.
            Descriptors = new PropertyDescriptorCollection(null);

            // Copies the child codes so that consuming RemainingCodes leaves the standard's own
            // list unchanged.
            if(GridView.NormeSousGroupes.SousGroupesRecapEnfants != null)
                RemainingCodes = new List<string>(GridView.NormeSousGroupes.SousGroupesRecapEnfants);
            else
                RemainingCodes = new List<string>();

            Root = new DataSourceRecap(this, 0);
        }

    }
}
