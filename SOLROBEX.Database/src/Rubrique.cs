/*
 * Holds one rubrique of a sous-groupe as neutral text and converts it to and from typed values.
 * While bound to a Parent, the Value setter adds the rubrique to that parent's list once it is
 * non-empty and raises the parent's change notification. SetComputedValue adds it the same way but
 * raises no notification. Create and Bind link a rubrique to its SousGroupe and norme structure
 * without adding it to the parent's list. TypedValue and ToValue convert by Nature between the
 * stored text and DateTime, decimal or text. Check combines TypedValue, the context's value list
 * and DeclaredValue to produce warnings and errors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using SOLROBEX.Database.Errors;
using SOLROBEX.Database.Properties;
using SOLROBEX.Norme;

namespace SOLROBEX.Database
{
    /// <summary>
    /// Une rubrique renseignée d'un sous-groupe. Sa valeur est gardée sous une forme neutre :
    /// dates "yyyy-MM-dd", heures "HHmm", nombres au format invariant.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = Fichier.XmlNamespace)]
    public class Rubrique
    {
        /// <summary>
        /// Never null, because the setter and SetComputedValue turn null into an empty string, so
        /// the code reads its Length without a null test.
        /// </summary>
        private string value = string.Empty;

        [XmlAttribute]
        public string Code { get; set; }

        [XmlText]
        public string Value
        {
            get { return value; }
            set
            {
                // Null becomes empty, so clearing a value stores an empty string.
                this.value = value ?? string.Empty;
                // An unbound rubrique, as during XML reading before Bind, only stores the text,
                // with no registration or notification.
                if (Parent == null)
                    return;
                // An empty value does not take the rubrique out of the parent's list; it stays
                // there, empty. A non-empty value adds it, and AddRubrique ignores an instance
                // that is already present.
                if (this.value.Length > 0)
                    Parent.AddRubrique(this);
                // Raised on every set of a bound rubrique, empty or not, and through OnChanged it
                // also marks the fichier as edited.
                Parent.OnChanged("Value");
            }
        }

        [XmlIgnore]
        public SousGroupe Parent { get; private set; }

        [XmlIgnore]
        public SOLROBEX.Norme.Rubrique Structure { get; private set; }

        /// <summary>
        /// Filled by SousGroupe.PublishErrors with this rubrique's check results and its recorded
        /// messages.
        /// </summary>
        [XmlIgnore]
        public IList<ErrorBase> Errors { get; internal set; }

        /// <summary>
        /// The new rubrique points to parent but is not in parent.Rubriques. It joins only when it
        /// receives a non-empty value, which GetOrCreateRubrique relies on.
        /// </summary>
        public static Rubrique Create(SousGroupe parent, SOLROBEX.Norme.Rubrique structure)
        {
            return new Rubrique { Code = structure.Code }.Bind(parent, structure);
        }

        /// <summary>
        /// Only sets the back links and leaves Value untouched, so a value read or copied earlier
        /// is kept. It returns this so calls can be chained, as in Create.
        /// </summary>
        internal Rubrique Bind(SousGroupe parent, SOLROBEX.Norme.Rubrique structure)
        {
            Parent = parent;
            Structure = structure;
            return this;
        }

        /// <summary>
        /// Used by ComputeRubriques. It stores the computed text and adds the rubrique when the
        /// text is non-empty, but unlike the Value setter it raises no PropertyChanged and does not
        /// mark the fichier edited. Requires a non-null Parent.
        /// </summary>
        internal void SetComputedValue(string computed)
        {
            value = computed ?? string.Empty;
            if (value.Length > 0)
                Parent.AddRubrique(this);
        }

        [XmlIgnore]
        public Context Context
        {
            // Without a parent, an empty Context is returned. Otherwise this is the parent's
            // context, built from the rubrique values of the parent and its ancestors.
            get { return Parent == null ? new Context() : Parent.GetContext(FilterInsideStrategy.Undefined); }
        }

        [XmlIgnore]
        public Constraint Constraint
        {
            // May be null; Check applies the zero rule only when a constraint exists.
            get { return Structure.Constraint; }
        }

        [XmlIgnore]
        public Length Length
        {
            // When the norme gives no length, any length from 0 to int.MaxValue is allowed.
            get { return Structure.Length ?? new Length { Min = 0, Max = int.MaxValue }; }
        }

        [XmlIgnore]
        public IEnumerable<Rule> Rules
        {
            get { return Structure.Rules ?? new Rule[0]; }
        }

        /// <summary>
        /// La valeur typée selon la nature : DateTime pour les dates et les heures, decimal,
        /// long, sinon le texte. Une valeur qui ne se lit pas dans sa nature reste du texte.
        /// </summary>
        [XmlIgnore]
        public object TypedValue
        {
            // For example, a Decimal rubrique holding "abc" returns the string "abc", and Check
            // then reports it as a nature error.
            get
            {
                DateTime date;
                decimal number;
                Time time;
                switch (Structure.Nature)
                {
                    case NatureType.Date:
                        // Only the exact neutral form yyyy-MM-dd is read, so text in any other
                        // layout stays a string.
                        if (DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                            return date;
                        break;
                    case NatureType.Time:
                        if (Time.TryParse(value, out time))
                            return DateTime.ParseExact(time.ToString(), "HHmm", CultureInfo.InvariantCulture);
                        break;
                    case NatureType.Decimal:
                    // Integer shares the decimal parsing. A fractional value such as "3.5" gives
                    // 3.5m here, and Check rejects it afterwards.
                    case NatureType.Integer:
                        if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                            return number;
                        break;
                }
                // Text that does not parse, and every other nature, is returned as the raw string.
                return value;
            }
            // Goes through the Value setter, so registration and notification apply as for direct
            // text.
            set { Value = ToValue(value); }
        }

        /// <summary>
        /// A DateTime becomes HHmm for Time natures and yyyy-MM-dd otherwise. Other formattable
        /// values use the invariant culture, so 3.5m becomes "3.5". Enums and other objects fall
        /// through to their text, which Date and numeric natures try to parse as user input.
        /// </summary>
        private string ToValue(object typed)
        {
            if (typed == null)
                return string.Empty;
            if (typed is DateTime)
                return ((DateTime)typed).ToString(Structure.Nature == NatureType.Time ? "HHmm" : "yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (typed is IFormattable && !(typed is Enum))
                return ((IFormattable)typed).ToString(null, CultureInfo.InvariantCulture);
            string text = typed.ToString();
            DateTime date;
            decimal number;
            switch (Structure.Nature)
            {
                case NatureType.Date:
                    // Text typed by a user is read in the current culture, then re-emitted through
                    // the DateTime branch in the neutral format.
                    if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                        return ToValue(date);
                    break;
                case NatureType.Decimal:
                case NatureType.Integer:
                    // Spaces are dropped and commas become dots, so "1 234,5" is parsed as 1234.5
                    // and stored as "1234.5".
                    string normalized = text.Replace(" ", string.Empty).Replace(",", ".");
                    if (decimal.TryParse(normalized, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                        return ToValue(number);
                    break;
            }
            // Text that does not parse for its nature is kept unchanged, and Check reports it
            // later.
            return text;
        }

        /// <summary>
        /// La valeur telle que le fichier déclaratif l'écrit (règles de la norme appliquées).
        /// </summary>
        [XmlIgnore]
        public string DeclaredValue
        {
            get
            {
                // An empty value yields an empty string without running the norme rules.
                if (string.IsNullOrEmpty(value))
                    return string.Empty;
                // The existence is evaluated in the current context, so the same stored value can
                // be output differently depending on other rubriques.
                ProcessRules rules = new ProcessRules(Structure.GetExistence(Context));
                rules.Nature = Structure.Nature;
                rules.Constraint = Constraint;
                rules.Length = Length;
                rules.Rules = Rules;
                rules.SourceValue = value;
                return rules.ProcessValue();
            }
        }

        /// <summary>
        /// Contrôle d'une rubrique renseignée : usage, nature, zéro, liste de valeurs, longueur.
        /// </summary>
        internal List<ErrorBase> Check(Existence existence)
        {
            List<ErrorBase> errors = new List<ErrorBase>();
            // A forbidden usage is only a warning, and the remaining checks still run.
            if (existence.Usage == RubriqueUsage.Supprimee || existence.Usage == RubriqueUsage.NonUtilisee)
                errors.Add(new MessageRubrique(MessageType.Warning, this, Resources.CheckForbidden));
            object typed = TypedValue;
            bool numeric = Structure.Nature == NatureType.Decimal || Structure.Nature == NatureType.Integer;
            // Three cases count as a nature error: a Date or Time that did not become a DateTime,
            // a numeric value that did not become a decimal, or an Integer with a fractional part
            // such as 3.5. The method returns right away, because the zero test below casts typed
            // to decimal.
            if ((Structure.Nature == NatureType.Date || Structure.Nature == NatureType.Time) && !(typed is DateTime)
                || numeric && !(typed is decimal)
                || Structure.Nature == NatureType.Integer && typed is decimal && decimal.Truncate((decimal)typed) != (decimal)typed)
            {
                errors.Add(new MessageRubrique(MessageType.Error, this, string.Format(Resources.CheckNature, Structure.Nature)));
                return errors;
            }
            // Zero is refused only when a constraint exists and does not accept it; "0.00" counts
            // as zero too.
            if (numeric && (decimal)typed == 0 && Constraint != null && !Constraint.ZeroAccepted)
                errors.Add(new MessageRubrique(MessageType.Error, this, Resources.CheckZero));
            // The list name can depend on context, and null means no list applies. The enumeration
            // is looked up in the fichier's norme structure.
            string list = Structure.GetValuesList(Context);
            Enumeration enumeration = list == null ? null : Parent.Fichier.Structure.GetEnumeration(list);
            if (enumeration != null)
            {
                ListValue found = null;
                // Entries are compared with the stored neutral text. The loop does not stop at a
                // match, so when several entries match, the last one decides whether the value is
                // deleted.
                foreach (ListValue lv in enumeration.ValuesList)
                {
                    if (lv.Value == value)
                        found = lv;
                }
                if (found == null)
                    errors.Add(new MessageRubrique(MessageType.Error, this, string.Format(Resources.CheckNotInList, list)));
                else if (found.Deleted)
                    errors.Add(new MessageRubrique(MessageType.Warning, this, string.Format(Resources.CheckDeletedValue, list)));
            }
            // Length is tested only when the norme defines one, and it is measured on
            // DeclaredValue, the text after the norme rules, not on the stored value.
            if (Structure.Length != null)
            {
                string declared = DeclaredValue;
                if (declared.Length > Length.Max)
                    errors.Add(new MessageRubrique(MessageType.Error, this, string.Format(Resources.CheckTooLong, Length.Max)));
                else if (declared.Length < Length.Min)
                    errors.Add(new MessageRubrique(MessageType.Error, this, string.Format(Resources.CheckTooShort, Length.Min)));
            }
            // An empty list means the filled rubrique passed every check.
            return errors;
        }
    }
}
