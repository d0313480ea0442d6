using System;
using SOLROBEX.Norme;

namespace SOLROBEX.Database
{
    /// <summary>
    /// Une ligne de la grille des rubriques d'un sous-groupe.
    /// </summary>
    public class BindableRubrique
    {
        public BindableRubrique(Rubrique rub)
        {
            Rubrique = rub;
        }

        public Rubrique Rubrique { get; private set; }

        public string Code
        {
            get { return Rubrique.Code; }
        }

        public string Description
        {
            get { return Rubrique.Structure.Description; }
        }

        /// <summary>
        /// La valeur éditée : DateTime pour les dates, "HH:mm" pour les heures (null si vide),
        /// sinon le texte ; l'heure vidée (DateTime.MinValue) vide la rubrique.
        /// </summary>
        public object ValueDisplay
        {
            get
            {
                object typed = Rubrique.TypedValue;
                if (typed is DateTime)
                    return Rubrique.Structure.Nature == NatureType.Time ? ((DateTime)typed).ToString("HH:mm") : typed;
                if (Rubrique.Structure.Nature == NatureType.Date || Rubrique.Structure.Nature == NatureType.Time)
                    return string.IsNullOrEmpty(Rubrique.Value) ? null : Rubrique.Value;
                return Rubrique.Value;
            }
            set { Rubrique.TypedValue = Equals(value, DateTime.MinValue) ? null : value; }
        }

        /// <summary>
        /// Le code de la valeur choisie dans une liste.
        /// </summary>
        public string EnumerationCode
        {
            get { return Rubrique.Structure.GetValuesList(Rubrique.Context) == null ? string.Empty : Rubrique.Value; }
        }

        public bool IsNeeded
        {
            get { return Rubrique.Structure.GetExistence(Rubrique.Context).Usage == RubriqueUsage.Obligatoire; }
        }

        public string Location
        {
            get { return Rubrique.Parent.Location; }
        }

        public string Parent
        {
            get { return Rubrique.Parent.DisplayString; }
        }
    }
}
