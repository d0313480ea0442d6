using System.Collections.Generic;
using System.Globalization;
using SOLROBEX.Database.Properties;
using SOLROBEX.Norme;

namespace SOLROBEX.Database
{
    public partial class SousGroupe
    {
        /// <summary>
        /// Fusionne ce sous-groupe, d'un autre fichier de la même norme, sous parent (null : à la
        /// racine de fichier) : dans l'occurrence qui lui correspond (Match), sinon dans une
        /// nouvelle. Les valeurs suivent le MergeAction de leur rubrique ; une valeur écartée est
        /// signalée sur l'occurrence.
        /// </summary>
        internal SousGroupe MergeTo(Fichier fichier, SousGroupe parent)
        {
            SousGroupe target = Match(fichier, parent);
            if (target == null)
            {
                target = new SousGroupe { Code = Code, Delayed = Delayed };
                target.Attach(fichier, parent, parent == null ? fichier.Structure.GetSousGroupe(Code) : parent.GetNormeEnfant(Code));
                (parent == null ? fichier.SousGroupes : parent.ChildList).Add(target);
            }
            foreach (Rubrique rub in RubriquesInNormeOrder)
            {
                Rubrique mine = target.GetOrCreateRubrique(target.Structure.GetRubrique(rub.Code));
                decimal a, b;
                if (mine.Value.Length == 0)
                    mine.Value = rub.Value;
                else if (mine.Structure.MergeAction == MergeAction.Sum
                    && decimal.TryParse(mine.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out a)
                    && decimal.TryParse(rub.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out b))
                    mine.Value = (a + b).ToString(CultureInfo.InvariantCulture);
                else if (mine.Value != rub.Value)
                {
                    if (target.Messages == null)
                        target.Messages = new List<Message>();
                    target.Messages.Add(new Message { Type = MessageType.Warning, Source = MessageSource.Editor, Rubrique = rub.Code, Text = string.Format(Resources.MergeConflict, mine.Value, rub.Value) });
                }
            }
            foreach (SousGroupe child in SafeSousGroupes)
                child.MergeTo(fichier, target);
            return target;
        }

        /// <summary>
        /// L'occurrence de même code sous parent (null : à la racine de fichier) qui correspond à
        /// ce sous-groupe : mêmes valeurs des rubriques clefs (MergeAction Key) ; sans clef, la
        /// seule occurrence que la cardinalité permet.
        /// </summary>
        internal SousGroupe Match(Fichier fichier, SousGroupe parent)
        {
            bool single = Structure.GetCardinalite(parent == null ? fichier.Context : parent.GetContext(FilterInsideStrategy.Undefined)).MaxCount == 1;
            foreach (SousGroupe sg in parent == null ? fichier.SafeSousGroupes : parent.SafeSousGroupes)
            {
                bool keyed = false, same = sg.Code == Code;
                foreach (SOLROBEX.Norme.Rubrique structure in Structure.Rubriques ?? new SOLROBEX.Norme.Rubrique[0])
                {
                    if (structure.MergeAction == MergeAction.Key)
                    {
                        keyed = true;
                        same &= ValueOf(structure.Code) == sg.ValueOf(structure.Code);
                    }
                }
                if (same && (keyed || single))
                    return sg;
            }
            return null;
        }

        private string ValueOf(string code)
        {
            Rubrique rub = GetRubrique(code);
            return rub == null ? string.Empty : rub.Value;
        }
    }
}
