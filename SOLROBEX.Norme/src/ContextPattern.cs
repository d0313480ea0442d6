/*
 * Splits a context filter of semicolon-separated CODE=VALUE items into trimmed key/value pairs,
 * kept in filter order, and declares an exception type that carries only a message.
 */
namespace SOLROBEX.Norme {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Les clefs d'un filtre de contexte, écrit "CODE=VALEUR;CODE2=VALEUR2" ; un filtre vide
    /// n'a aucune clef.
    /// </summary>
    public class ContextPattern {

        public ContextPattern(IContextPattern pattern) {
            this.Keys = new List<KeyValuePair<string, string>>();
            if (pattern == null || string.IsNullOrEmpty(pattern.Filter)) {
                return;
            }
            // Empty items from doubled or trailing semicolons are dropped, so "A=1;;B = 2;" yields
            // (A,1) and (B,2).
            foreach (string item in pattern.Filter.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) {
                int eq = item.IndexOf('=');
                // Items with no '=' or an empty key such as "=X" are skipped; the split is at the
                // first '=', so "A=b=c" gives key A, value "b=c".
                if (eq > 0) {
                    this.Keys.Add(new KeyValuePair<string, string>(item.Substring(0, eq).Trim(), item.Substring(eq + 1).Trim()));
                }
            }
        }

        public ICollection<KeyValuePair<string, string>> Keys { get; private set; }
    }

    public class NormeException : Exception {

        public NormeException(string message)
            : base(message) {
        }
    }
}
