using SOLROBEX.Database;

namespace EditeurSOLROBEX.GrillesRecap
{
    /// <summary>
    /// Ligne de la grille récapitulative : un sous-groupe de son niveau, et la ligne du niveau
    /// au-dessus qui le contient.
    /// </summary>
    class RowRecap
    {
        private readonly DataSourceRecap niveau;
        private readonly RowRecap parent;

        public RowRecap(DataSourceRecap niveau, SousGroupe sg, RowRecap parent)
        {
            this.niveau = niveau;
            this.parent = parent;
            SousGroupe = sg;
        }

        public SousGroupe SousGroupe { get; private set; }

        /// <summary>
        /// Le sous-groupe de la ligne dont le niveau porte la colonne code (rubrique ou extension), ou null.
        /// </summary>
        public SousGroupe GetSousGroupe(string code)
        {
            for (RowRecap row = this; row != null; row = row.parent)
            {
                if (row.niveau.OwnRubrique(code))
                    return row.SousGroupe;
            }
            return null;
        }
    }
}
