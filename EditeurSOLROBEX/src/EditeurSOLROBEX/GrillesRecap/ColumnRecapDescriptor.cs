/*
 * Exposes one column of the recap grid to data binding as a PropertyDescriptor on RowRecap rows. A
 * value is looked up at read time: the row climbs to the row whose level owns the column name,
 * then takes the rubrique of that code from the row's sous-groupe. Reset and serialization are
 * refused, and SetValue ignores writes.
 */
using System;
using System.ComponentModel;
using SOLROBEX.Database;

namespace EditeurSOLROBEX.GrillesRecap
{
    /// <summary>
    /// Colonne de la grille récapitulative : la valeur de la rubrique fPropertyName dans le
    /// sous-groupe de la ligne qui la porte.
    /// </summary>
    class ColumnRecapDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// Serves both as the descriptor Name and as the rubrique code looked up in GetValue.
        /// </summary>
        protected string fPropertyName;
        private readonly string displayName;
        private readonly Type type;
        private readonly bool isReadOnly;

        /// <summary>
        /// No attributes are passed to the base descriptor.
        /// </summary>
        public ColumnRecapDescriptor(string name, string displayName, Type type, bool isReadOnly)
            : base(name, null)
        {
            fPropertyName = name;
            this.displayName = displayName;
            this.type = type;
            this.isReadOnly = isReadOnly;
        }

        public override string DisplayName
        {
            get { return displayName; }
        }

        public override Type ComponentType
        {
            get { return typeof(RowRecap); }
        }

        public override bool IsReadOnly
        {
            get { return isReadOnly; }
        }

        public override Type PropertyType
        {
            get { return type; }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        public override object GetValue(object component)
        {
            RowRecap row = component as RowRecap;
            // Each step yields null when the one before does: a component that is not a RowRecap,
            // a column owned by no level at or above this row, or a missing rubrique. The cell
            // then shows empty instead of throwing.
            SousGroupe sg = row == null ? null : row.GetSousGroupe(fPropertyName);
            Rubrique rub = sg == null ? null : sg.GetRubrique(fPropertyName);
            return rub == null ? null : rub.Value;
        }

        /// <summary>
        /// La grille récapitulative est en lecture seule.
        /// </summary>
        public override void SetValue(object component, object value)
        {
        }
    }
}
