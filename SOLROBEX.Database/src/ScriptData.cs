/*
 * Gives norme scripts read access around one sous-groupe. Count and Sum walk the sous-groupe and
 * its descendants and skip occurrences whose applied delayed state is set. Value walks upward
 * through the parents instead.
 */
using System.Globalization;
using SOLROBEX.Norme;

namespace SOLROBEX.Database
{
    /// <summary>
    /// Ce que les scripts de la norme lisent d'un sous-groupe.
    /// </summary>
    internal class ScriptData : IScriptData
    {
        private readonly SousGroupe sousGroupe;

        public ScriptData(SousGroupe sousGroupe)
        {
            this.sousGroupe = sousGroupe;
        }

        /// <summary>
        /// The sous-groupe itself is never counted, even when its code matches.
        /// </summary>
        public int Count(string code)
        {
            int count = 0;
            foreach (SousGroupe sg in sousGroupe.SelfAndDescendants)
            {
                if (sg != sousGroupe && sg.Code == code && !sg.IsDelayed)
                    count++;
            }
            return count;
        }

        public decimal Sum(string code)
        {
            decimal sum = 0;
            foreach (SousGroupe sg in sousGroupe.SelfAndDescendants)
            {
                // The sous-groupe itself is included. Values that do not parse in the invariant
                // format add nothing.
                Rubrique rub = sg.IsDelayed ? null : sg.GetRubrique(code);
                decimal value;
                if (rub != null && decimal.TryParse(rub.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                    sum += value;
            }
            return sum;
        }

        public string Value(string code)
        {
            // The nearest level holding the code wins, and delayed state is not checked here.
            // Returns null when no level has the rubrique.
            for (SousGroupe sg = sousGroupe; sg != null; sg = sg.Parent)
            {
                Rubrique rub = sg.GetRubrique(code);
                if (rub != null)
                    return rub.Value;
            }
            return null;
        }
    }
}
