/*
 * Builds one level of the recap grid's data and, recursively, the levels below it, forming a chain
 * registered with a shared provider. Construction consumes provider.RemainingCodes from the front.
 * Each level adds its columns to the provider's shared Descriptors, then takes the next code and
 * builds a child level if its structure finds that descendant. Feed adds one row here, then pushes
 * the matching descendants into the child level with that row as their parent. As a result, a row
 * can reach the columns of the levels above it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using SOLROBEX.Norme;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace EditeurSOLROBEX.GrillesRecap
{
    /// <summary>
    /// Les lignes d'un niveau de la grille récapitulative, une par occurrence du sous-groupe de ce
    /// niveau, avec les colonnes de tous les niveaux (vides pour les niveaux plus profonds).
    /// </summary>
    class DataSourceRecap : List<RowRecap>, ITypedList
    {
        private readonly DataSourceRecapProvider provider;
        private readonly List<string> champs = new List<string>();
        private readonly DataSourceRecap enfant;

        public DataSourceRecap(DataSourceRecapProvider provider, int niveau)
            : this(provider, niveau, provider.GridView.NormeSousGroupes)
        {
        }

        private DataSourceRecap(DataSourceRecapProvider provider, int niveau, SOLROBEX.Norme.SousGroupe structure)
        {
            this.provider = provider;
            Niveau = niveau;
            Structure = structure;
            // This level is registered before its child is built, so a lower niveau is always
            // registered first.
            provider.AddDataSource(niveau, this);
            if (structure.Rubriques != null)
            {
                foreach (Rubrique rub in structure.Rubriques)
                    AddColumn(new ColumnRecapDescriptor(rub.Code, rub.Description, typeof(string), true));
            }
            if (structure.Extensions != null)
            {
                foreach (Extension ext in structure.Extensions)
                    AddColumn(new ColumnRecapDescriptorExt(ext));
            }
            // Le niveau suivant est le descendant nommé par le premier code restant.
            if (provider.RemainingCodes.Count > 0)
            {
                IEnumerable<SOLROBEX.Norme.SousGroupe> etapes;
                SOLROBEX.Norme.SousGroupe sg;
                // The code is removed even when GetSousGroupe fails, and the chain then ends at
                // this level. Example: with [A, B], level 0 takes A, level 1 built for A takes B,
                // and level 2 finds the list empty and gets no child.
                string code = provider.RemainingCodes[0];
                provider.RemainingCodes.RemoveAt(0);
                if (structure.GetSousGroupe(code, out etapes, out sg))
                    enfant = new DataSourceRecap(provider, niveau + 1, sg);
            }
        }

        public int Niveau { get; private set; }

        public SOLROBEX.Norme.SousGroupe Structure { get; private set; }

        /// <summary>
        /// champs lists only this level's columns and is read through OwnRubrique by
        /// RowRecap.GetSousGroupe, while provider.Descriptors gathers the columns of every level.
        /// </summary>
        private void AddColumn(ColumnRecapDescriptor descriptor)
        {
            champs.Add(descriptor.Name);
            provider.Descriptors.Add(descriptor);
        }

        public bool OwnRubrique(string champ)
        {
            return champs.Contains(champ);
        }

        /// <summary>
        /// Ajoute la ligne de sg, puis au niveau suivant celles de ses descendants.
        /// </summary>
        public void Feed(SousGroupe sg)
        {
            Feed(sg, null);
        }

        private void Feed(SousGroupe sg, RowRecap parent)
        {
            RowRecap row = new RowRecap(this, sg, parent);
            Add(row);
            if (enfant != null)
                enfant.FeedDescendants(sg, row);
        }

        /// <summary>
        /// Searches through sous-groupes of other codes until it reaches ones whose code matches
        /// this level's structure. It does not search below a match, because Feed passes that match
        /// on to the next level. Example: under parent P, an intermediate X holding C1 and C2 gives
        /// two rows here, both with P's row as parent.
        /// </summary>
        private void FeedDescendants(SousGroupe sg, RowRecap parent)
        {
            foreach (SousGroupe child in sg.SafeSousGroupes)
            {
                if (child.Code == Structure.Code)
                    Feed(child, parent);
                else
                    FeedDescendants(child, parent);
            }
        }

        /// <summary>
        /// Clears every level down the chain, so a new Feed does not mix in old rows.
        /// </summary>
        public void ClearData()
        {
            Clear();
            if (enfant != null)
                enfant.ClearData();
        }

        /// <summary>
        /// Every level returns the same full collection; columns of other levels resolve through
        /// parent rows or stay empty.
        /// </summary>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return provider.Descriptors;
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return Structure.Code;
        }
    }
}
