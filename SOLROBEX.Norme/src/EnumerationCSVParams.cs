/*
 * Reads a CSV enumeration whose data lines are parsed as LineParams. Blank lines and lines
 * starting with '!' give null instead of a line. The constructor passes its arguments unchanged to
 * EnumerationCSV.
 */
using System;

namespace SOLROBEX.Norme
{
    class EnumerationCSVParams : EnumerationCSV
    {


        public EnumerationCSVParams(string normePath, string relativePath, bool hasTitle, bool forceDeleted, bool ignoreRedondant)
            : base(normePath, relativePath, hasTitle, forceDeleted, ignoreRedondant)
        {
        }

        protected override Line GetLine(string data)
        {
            if (String.IsNullOrEmpty(data) || data.Trim().Length == 0)
                return null;
            // Leading whitespace is skipped before the '!' test, so a line such as "  !x" is also
            // dropped.
            if (data.TrimStart()[0] == '!')
                return null;
            return new LineParams(data);
        }

        public class LineParams : Line
        {
            public LineParams(string data)
                : base(data)
            {
            }

            /// <summary>
            /// Sets the column letters that Line uses: L for the deleted column and C for the short
            /// column.
            /// </summary>
            protected override char DeletedColumn
            {
                get { return 'L'; }
            }
            protected override char? ShortColumn
            {
                get { return 'C'; }
            }
        }
    }
}
