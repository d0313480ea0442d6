using System;
using SOLROBEX.Database.Properties;
using SOLROBEX.Norme;
using SOLROBEX.Norme.File;
using Tools;

namespace SOLROBEX.Database
{
    public partial class Fichier
    {
        /// <summary>
        /// Passe les données sur une autre norme (la même ou une plus récente) ; ce qui n'y a pas
        /// de place est signalé dans errs et écarté.
        /// </summary>
        public void SetNorme(NormeFile normeFile, ErrorCollection errs)
        {
            Attach(normeFile, errs);
            SetValue(normeFile.Norme.References.RubriqueNorme, normeFile.Nom);
            SetDirty();
        }

        /// <summary>
        /// Reprend les sous-groupes différés de source (passée sur la norme du fichier) sous les
        /// occurrences qui leur correspondent ici, pour les déclarer ; ceux qui n'y ont pas de
        /// place sont signalés dans errs.
        /// </summary>
        public void MergeDelayed(Fichier source, ErrorCollection errs)
        {
            source.SetNorme(NormeFile, errs);
            foreach (SousGroupe sg in source.AllSousGroupes)
            {
                if (!sg.Delayed || sg.Parent != null && sg.Parent.IsDelayed)
                    continue;
                SousGroupe parent = MatchPath(sg.Parent);
                if (sg.Parent != null && parent == null)
                    errs.Add(new Error { Type = Error.ErrorType.Warning, Title = sg.Code, Message = string.Format(Resources.DelayedNoPlace, sg.Location) });
                else
                    sg.MergeTo(this, parent).Delayed = false;
            }
        }

        private SousGroupe MatchPath(SousGroupe sg)
        {
            if (sg == null)
                return null;
            SousGroupe parent = MatchPath(sg.Parent);
            return sg.Parent != null && parent == null ? null : sg.Match(this, parent);
        }

        /// <summary>
        /// Applique les règles de remplacement de la norme pour une déclaration qui en remplace
        /// (ReplaceCancel) ou en annule (Cancel) une autre, à chaque sous-groupe qui porte la
        /// rubrique visée ; une règle qui échoue est signalée dans errs.
        /// </summary>
        public void ApplyReplaceRules(ReplaceRuleToApply rule, ErrorCollection errs)
        {
            if (rule == ReplaceRuleToApply.None || Structure.ReplaceRules == null)
                return;
            NormeFile.PrepareAssembly();
            ReplaceContext context = rule == ReplaceRuleToApply.Cancel ? ReplaceContext.Cancel : ReplaceContext.ReplaceCancel;
            foreach (ReplaceRule replace in Structure.ReplaceRules)
            {
                if (replace.Context != context)
                    continue;
                foreach (SousGroupe sg in AllSousGroupes)
                {
                    SOLROBEX.Norme.Rubrique structure = sg.Structure.GetRubrique(replace.Rubrique);
                    if (structure == null)
                        continue;
                    try
                    {
                        sg.GetOrCreateRubrique(structure).Value = replace.Compute(new ScriptData(sg));
                    }
                    catch (Exception e)
                    {
                        errs.Add(new Error { Type = Error.ErrorType.Warning, Title = replace.Rubrique, Message = string.Format(Resources.ReplaceRuleFailed, sg.Location, e.Message) });
                    }
                }
            }
        }
    }
}
