/*
 * Pairs a norme sous-groupe description with the sous-groupe it goes under, and Process asks that
 * parent to add a sous-groupe by the description's code.
 */
using SOLROBEX.Norme;

namespace SOLROBEX.Database
{
    public class AddableSousGroupe
    {
        private SOLROBEX.Norme.SousGroupe sousGroupeDesc;

        /// <summary>
        /// création du <see cref="SousGroupe" /> dès ajout à la base.
        /// </summary>
        private SousGroupe parentSousGroupe;

        public AddableSousGroupe(SOLROBEX.Norme.SousGroupe desc, SousGroupe parent)
        {
            parentSousGroupe = parent;
            sousGroupeDesc = desc;
        }

        public SousGroupe ParentSousGroupe
        {
            get { return parentSousGroupe; }
            set { parentSousGroupe = value; }
        }

        public string Code
        {
            get { return sousGroupeDesc.Code; }
        }

        public string DisplayName
        {
            get { return sousGroupeDesc.DisplayNameWhenEmpty; }
        }

        /// <summary>
        /// The parent must be non-null here, because it is dereferenced without a check.
        /// </summary>
        public void Process()
        {
            parentSousGroupe.AddSousGroupe(Code);
        }
    }
}
