/*
 * Describes which context-menu actions apply to one SousGroupe: two flags and a list of addable
 * sub-groups. Delete and Duplicate pass the request to that SousGroupe only when the matching flag
 * is true. SousGroupe must be assigned before either method is called with its flag set.
 */
using System.Collections.Generic;

namespace SOLROBEX.Database
{
    /// <summary>
    /// Contrôle pour savoir si on peut afficher ou non une option dans le menu contextuel.
    /// </summary>
    public class AccessibleActions
    {
        #region Champs privés

        /// <summary>
        /// Stays null until the SousGroupe setter runs; Delete and Duplicate read it only when
        /// their flag is true.
        /// </summary>
        SousGroupe sousGroupe = null;
        
        bool canBeDeleted;
        bool canBeDuplicated;
        ICollection<AddableSousGroupe> addableSousGroupeList;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public AccessibleActions()
        {
        }

        #endregion

        #region Accesseurs

        /// <summary>
        /// Sous group comcerné par les actions.
        /// </summary>
        public SousGroupe SousGroupe
        {
            get { return sousGroupe; }
            set { sousGroupe = value; }
        }
        #region CanBeDeleted

        public bool CanBeDeleted
        {
            get { return canBeDeleted; }
            set { canBeDeleted = value; }
        }

        #endregion

        #region CanBeDuplicated

        public bool CanBeDuplicated
        {
            get { return canBeDuplicated; }
            set { canBeDuplicated = value; }
        }
        #endregion
        #region SousGroupeList

        public bool CanAddSousGroupe
        {
            // False both when no list was assigned (null) and when the list is empty, so callers
            // need no separate null check.
            get { return addableSousGroupeList != null && addableSousGroupeList.Count > 0; }
        }

        public ICollection<AddableSousGroupe> AddableSousGroupeList
        {
            get { return addableSousGroupeList; }
            // Only code in the same assembly can assign the list; other callers can only read it.
            internal set { addableSousGroupeList = value; }
        }

        #endregion
        #endregion

        public void Delete()
        {
            // With the flag false, the call returns without doing anything and raises no error;
            // Duplicate follows the same rule.
            if (canBeDeleted)
            {
                sousGroupe.Delete();
            }
        }

        public void Duplicate()
        {
            if (canBeDuplicated)
            {
                sousGroupe.Duplicate();
            }
        }
    }
}
