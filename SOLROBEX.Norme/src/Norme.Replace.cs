namespace SOLROBEX.Norme {
    using System.Collections.Generic;
    using System.Xml.Serialization;

    public partial class Norme {

        /// <summary>
        /// Règles appliquées à une déclaration qui en remplace ou en annule une autre.
        /// </summary>
        [XmlArrayItem("ReplaceRule", IsNullable = false)]
        public ReplaceRule[] ReplaceRules { get; set; }

        /// <summary>
        /// Les sous-groupes dont NormeFile.PrepareAssembly compile les scripts : ceux de la norme,
        /// puis un sous-groupe qui porte les formules des règles de remplacement.
        /// </summary>
        internal IEnumerable<SousGroupe> ScriptSousGroupes {
            get {
                List<Rubrique> formulas = new List<Rubrique>();
                if (this.ReplaceRules != null) {
                    foreach (ReplaceRule rule in this.ReplaceRules) {
                        if (rule.Action == ReplaceAction.Formula) {
                            formulas.Add(rule.Script);
                        }
                    }
                }
                List<SousGroupe> result = new List<SousGroupe>(this.AllSousGroupes);
                result.Add(new SousGroupe() { Rubriques = formulas.ToArray() });
                return result;
            }
        }
    }

    /// <summary>
    /// Règle de remplacement : la rubrique Rubrique reçoit, dans le contexte Context, la valeur
    /// de la rubrique Source (FromRubric), la valeur Value (Force) ou le résultat de l'expression
    /// C# Value sur "data" (Formula, comme les scripts des rubriques).
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public class ReplaceRule {

        private Rubrique script;

        [XmlAttribute()]
        public ReplaceContext Context { get; set; }

        [XmlAttribute()]
        public ReplaceAction Action { get; set; }

        [XmlAttribute()]
        public string Rubrique { get; set; }

        [XmlAttribute()]
        public string Source { get; set; }

        [XmlAttribute()]
        public string Value { get; set; }

        internal Rubrique Script {
            get {
                if (this.script == null) {
                    this.script = new Rubrique() { Code = this.Rubrique, Item = this.Value, ItemElementName = ItemChoiceType.Script };
                }
                return this.script;
            }
        }

        /// <summary>
        /// Valeur que la règle donne à la rubrique ; data lit le sous-groupe de la rubrique et ses
        /// parents. Les formules doivent être compilées (NormeFile.PrepareAssembly).
        /// </summary>
        public string Compute(IScriptData data) {
            switch (this.Action) {
                case ReplaceAction.FromRubric:
                    return data.Value(this.Source);
                case ReplaceAction.Force:
                    return this.Value;
                default:
                    return this.Script.Compute(data);
            }
        }
    }
}
