using System.Collections.Generic;
using System.Text.RegularExpressions;
using SOLROBEX.Norme;
using SousGroupe = SOLROBEX.Database.SousGroupe;

namespace EditeurSOLROBEX.GrillesRecap
{
    /// <summary>
    /// Texte d'une extension où {nom} prend la valeur nommée nom (vide si elle manque).
    /// </summary>
    class DisplayPattern
    {
        private readonly string pattern;

        public DisplayPattern(string pattern)
        {
            this.pattern = pattern ?? string.Empty;
        }

        public string GetDisplayString(Queries queries)
        {
            return Regex.Replace(pattern, @"\{([^}]*)\}", delegate (Match m)
            {
                string value;
                queries.TryGetValue(m.Groups[1].Value, out value);
                return value ?? string.Empty;
            }).Trim();
        }
    }

    /// <summary>
    /// Valeurs nommées d'une extension, lues dans les rubriques du sous-groupe par leur code.
    /// </summary>
    class Queries : Dictionary<string, string>
    {
        public Queries(SousGroupe sg, ExtensionQuery[] queries)
        {
            if (queries == null)
                return;
            foreach (ExtensionQuery query in queries)
            {
                SOLROBEX.Database.Rubrique rub = sg.GetRubrique(query.Rubrique);
                this[query.Name] = rub == null ? null : rub.Value;
            }
        }
    }
}
