/*
 * Converts one rubrique value between a source representation and the DADSU one. The conversion
 * depends on the value's nature, its length bounds, an optional constraint and a list of rules.
 * Callers build an instance with an Existence, then set SourceValue, Nature, Length, Constraint
 * and Rules. They call ProcessValue to produce DADSU text, or ProcessValueReverse to go back.
 * ProcessValue runs in two passes: a nature-specific normalization with percentage scaling and
 * zero padding, then a per-rule pass for rounding, truncation, case and cutting.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using Tools;

namespace SOLROBEX.Norme
{
    public class ProcessRules
    {
        /// <summary>
        /// Existence attribute is mandatory, the Process would be able to throw InvalidOperationException in this case. 
        /// This is the reason why Existence should be set in the construction.
        /// </summary>
        /// <param name="rubExist"></param>
        public ProcessRules(Existence rubExist)
        {
            if (rubExist == null)
                throw new InvalidOperationException();
            this.RubriqueExistence = rubExist;
        }
        /// <summary>
        /// Input for both conversions. Neither method changes it; each works on a local copy.
        /// </summary>
        private string sourceValue;

        public Existence RubriqueExistence{get;set;}
        private IEnumerable<Rule> rules;
        /// <summary>
        /// Optional. Every use checks for null before reading ZeroAccepted or FormatDate.
        /// </summary>
        private Constraint rubriqueConstraint;
        /// <summary>
        /// Not checked for null. It must be set before ProcessValue runs for Decimal or Integer
        /// natures, or with a CutLeft or CutRight rule.
        /// </summary>
        private Length rubriqueLength;
        private NatureType nature;

        public NatureType Nature
        {
            get { return nature; }
            set { nature = value; }
        }

        public Length Length
        {
            get { return rubriqueLength; }
            set { rubriqueLength = value; }
        }

        public IEnumerable<Rule> Rules
        {
            get { return rules; }
            set { rules = value; }
        }

        public Constraint Constraint
        {
            get { return rubriqueConstraint; }
            set { rubriqueConstraint = value; }
        }

        public string SourceValue
        {
            get { return sourceValue; }
            set { sourceValue = value; }
        }

        /// <summary>
        /// Les valeurs en pourcentage sont données sur 1 décimale (par exemple 21,5 ) ;
        /// Il convient donc de multiplier la valeur renseignée dans la Dadsu par 100.
        /// </summary>
        public bool IsPercentage
        {
            get
            {
                // A Percentage rule anywhere in the list makes this true. If Rules was never
                // assigned, the foreach throws NullReferenceException.
                foreach (Rule rule in rules)
                {
                    if (rule.RuleType == RuleType.Percentage)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Les valeurs en pour 10 000 sont données sur 2 décimales ;
        /// Il convient donc de multiplier la valeur renseignée dans la Dadsu par 10 000.
        /// </summary>
        public bool IsTenThousandth
        {
            get
            {
                foreach (Rule rule in rules)
                {
                    if (rule.RuleType == RuleType.TenThousandth)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Apply rule to source value.
        /// Used when DADSU file is generated from source file
        /// </summary>
        /// <returns>return generate value</returns>
        public string ProcessValue()
        {
            // First pass: normalize the value according to its nature before any per-rule change.
            string tmpValue = sourceValue;
            switch (this.nature)
            {
                case NatureType.Decimal:
                case NatureType.Integer:
                    decimal tmpDecimal = 0;
                    // Spaces are removed, and both '.' and ',' become the current culture's
                    // decimal separator. In a culture using ',', "1 234.5" becomes "1234,5", which
                    // parses as 1234.5. A failed parse leaves tmpDecimal at 0.
                    if (!String.IsNullOrEmpty(tmpValue))
                        decimal.TryParse(tmpValue.Replace(" ", String.Empty).Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out tmpDecimal);

                    // The value is cleared when it is zero and the constraint rejects zero, or
                    // when the source is empty and the rubrique is not Facultative. An empty
                    // source on a Facultative rubrique is not cleared; it goes on as 0 unless zero
                    // is rejected.
                    if (
                        (tmpDecimal == 0 && rubriqueConstraint != null && !rubriqueConstraint.ZeroAccepted) ||
                        (String.IsNullOrEmpty(this.sourceValue) &&
                        this.RubriqueExistence.Usage != RubriqueUsage.Facultative)
                        )
                        tmpValue = String.Empty;
                    else
                    {
                        // Percentage takes precedence over TenThousandth: 21.5 with a Percentage
                        // rule becomes 2150.
                        if (this.IsPercentage)
                            tmpDecimal = tmpDecimal * 100;
                        else if (this.IsTenThousandth)
                            tmpDecimal = tmpDecimal * 10000;

                        // "F0" prints no decimals. With Length.Min of 5, the format becomes
                        // "00000", so 2150 prints as "02150". Both formats round away any
                        // fraction.
                        string format = "F0";

                        if (this.rubriqueLength.Min > 0)
                        {
                            format = string.Empty;
                            for (int i = 0; i < this.rubriqueLength.Min; i++)
                            {
                                format += '0';
                            }
                        }

                        tmpValue = tmpDecimal.ToString(format);
                    }
                    break;
                case NatureType.Date:
                    DateTime tmpDate;

                    // Parsing follows the current culture. An unparsable date is kept as it was,
                    // and without a constraint the default DateTime text is used.
                    if (DateTime.TryParse(tmpValue, out tmpDate))
                    {
                        if (this.rubriqueConstraint != null)
                            tmpValue = tmpDate.ToString(this.rubriqueConstraint.FormatDate);
                        else
                            tmpValue = tmpDate.ToString();
                    }
                    break;
                case NatureType.Time:
                    Time tmpTime;
                    // An unparsable time is kept unchanged.
                    if (Time.TryParse(tmpValue, out tmpTime))
                        tmpValue = tmpTime.ToString();

                    break;
                case NatureType.Alphanumerique:
                    // A missing value is an empty one, which the rules below can change.
                    if (tmpValue == null)
                        tmpValue = String.Empty;
                    break;
                // Code-list values pass through unchanged and may still be null.
                case NatureType.FixedCodeList:
                    break;
            }

            // Second pass: rules run in list order, and each one sees the previous rule's output.
            // A rule that does not apply to the current nature leaves the value unchanged.
            foreach (Rule rule in this.rules)
            {
                switch (this.nature)
                {
                    case NatureType.Decimal:
                    case NatureType.Integer:
                        decimal tmpDecimal = 0;

                        // The value is re-parsed with plain culture parsing, without the space and
                        // separator replacement from the first pass.
                        if (!String.IsNullOrEmpty(tmpValue))
                            decimal.TryParse(tmpValue, out tmpDecimal);

                        string format = "F0";

                        if (this.rubriqueLength.Min > 0)
                        {
                            format = string.Empty;
                            for (int i = 0; i < this.rubriqueLength.Min; i++)
                            {
                                format += '0';
                            }
                        }

                        bool passFormat = false;

                        if (rule.RuleType == RuleType.IntegerCutDecimal)
                        {
                            passFormat = true;
                            // Truncation drops the fraction toward zero: 7.9 gives 7 and -7.9
                            // gives -7.
                            tmpDecimal = decimal.Truncate(tmpDecimal);
                        }
                        else if (rule.RuleType == RuleType.IntegerRound)
                        {
                            passFormat = true;
                            // decimal.Round rounds halves to even by default: 2.5 gives 2 and 3.5
                            // gives 4.
                            tmpDecimal = decimal.Round(tmpDecimal);
                        }

                        if (passFormat)
                        {
                            // Same clearing test as in the first pass, applied to the rounded or
                            // truncated value.
                            if (
                                (tmpDecimal == 0 && rubriqueConstraint != null && !rubriqueConstraint.ZeroAccepted) ||
                                (String.IsNullOrEmpty(this.sourceValue) &&
                                this.RubriqueExistence.Usage != RubriqueUsage.Facultative)
                                )
                                tmpValue = String.Empty;
                            else
                                tmpValue = tmpDecimal.ToString(format);
                        }
                        break;
                    case NatureType.Alphanumerique:
                        if (rule.RuleType == RuleType.UpperCase)
                        {
                            // ToUpper uses the current culture's casing rules.
                            tmpValue = tmpValue.ToUpper();
                        }
                        else if (rule.RuleType == RuleType.CutLeft)
                        {
                            // CutLeft keeps the last Max characters: "ABCDEF" with Max 4 gives
                            // "CDEF".
                            int max = this.rubriqueLength.Max;
                            if (tmpValue.Length > max)
                                tmpValue = tmpValue.Substring(tmpValue.Length - max);
                        }
                        else if (rule.RuleType == RuleType.CutRight)
                        {
                            // CutRight keeps the first Max characters: "ABCDEF" with Max 4 gives
                            // "ABCD".
                            int max = this.rubriqueLength.Max;
                            if (tmpValue.Length > max)
                                tmpValue = tmpValue.Substring(0, max);
                        }
                        break;
                    case NatureType.Date:
                        break;
                    case NatureType.Time:
                        break;
                    case NatureType.FixedCodeList:
                        break;
                }
            }

            return tmpValue;
        }

        /// <summary>
        /// Apply rule to DADSU value to get source value.
        /// Used when source file is generated from DADSU file
        /// </summary>
        /// <returns>return generate value</returns>
        public string ProcessValueReverse()
        {
            // Only Decimal and Integer values are changed. Any other nature, or a value that does
            // not parse, is returned as SourceValue.
            string tmpValue = this.SourceValue;
            foreach (Rule rule in this.rules)
            {
                switch (this.Nature)
                {
                    case NatureType.Decimal:
                    case NatureType.Integer:
                        decimal tmpDecimal = 0;

                        if (decimal.TryParse(tmpValue, out tmpDecimal))
                        {
                            switch (rule.RuleType)
                            {
                                case RuleType.Percentage:
                                    // Undoes the first pass's scaling with decimal division:
                                    // "2150" gives 21.5. The result is printed with the current
                                    // culture's separator.
                                    decimal result = tmpDecimal / 100;

                                    tmpValue = result.ToString();
                                    break;
                                case RuleType.TenThousandth:
                                    result = tmpDecimal / 10000;

                                    tmpValue = result.ToString();
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                }
            }

            return tmpValue;
        }
    }
}
