namespace SOLROBEX.Norme {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Structure d'une rubrique de la norme : nature, existence selon le contexte, contraintes,
    /// règles de génération, liste de valeurs et valeur calculée (valeur par défaut ou script).
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public partial class Rubrique {

        [XmlAttribute()]
        public string Code { get; set; }

        [XmlAttribute()]
        public string Description { get; set; }

        [XmlAttribute()]
        public NatureType Nature { get; set; }

        /// <summary>
        /// Rubrique fantôme : affichée grisée.
        /// </summary>
        [XmlAttribute()]
        public bool IsGhost { get; set; }

        /// <summary>
        /// Existences selon le contexte ; celle sans filtre vaut par défaut.
        /// </summary>
        [XmlElement("Existence")]
        public Existence[] Existences { get; set; }

        public Constraint Constraint { get; set; }

        public Length Length { get; set; }

        [XmlArrayItem("Rule", IsNullable = false)]
        public Rule[] Rules { get; set; }

        /// <summary>
        /// Listes de valeurs selon le contexte (identifiant d'une Enumeration de la norme).
        /// </summary>
        [XmlElement("ValuesList")]
        public ValuesList[] ValuesLists { get; set; }

        /// <summary>
        /// Valeur calculée par la norme : une valeur par défaut ou un script.
        /// </summary>
        [XmlElement("DefaultValue", typeof(string))]
        [XmlElement("Script", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        [XmlIgnore()]
        public ItemChoiceType ItemElementName { get; set; }

        [XmlIgnore()]
        public SousGroupe Parent { get; internal set; }

        /// <summary>
        /// Méthode compilée du script (voir NormeFile.PrepareAssembly).
        /// </summary>
        [XmlIgnore()]
        public Func<IScriptData, string> CompiledScript { get; internal set; }

        public Existence GetExistence(Context context) {
            Existence closest = (Existence)context.GetClosestPattern(this.Existences);
            return closest ?? new Existence() { Usage = RubriqueUsage.Facultative };
        }

        /// <summary>
        /// Identifiant de la liste de valeurs applicable au contexte, ou null.
        /// </summary>
        public string GetValuesList(Context context) {
            ValuesList closest = (ValuesList)context.GetClosestPattern(this.ValuesLists);
            return closest == null ? null : closest.Enumeration;
        }

        /// <summary>
        /// Valeur calculée par la norme pour une rubrique, ou null si elle n'en a pas.
        /// </summary>
        public string Compute(IScriptData data) {
            if (this.Item == null) {
                return null;
            }
            if (this.ItemElementName == ItemChoiceType.DefaultValue) {
                return this.Item;
            }
            return this.CompiledScript == null ? null : this.CompiledScript(data);
        }
    }

    /// <summary>
    /// Données qu'un script de la norme peut lire, à partir du sous-groupe de la rubrique calculée.
    /// </summary>
    public interface IScriptData {

        /// <summary>
        /// Nombre de sous-groupes de ce code sous le sous-groupe courant.
        /// </summary>
        int Count(string code);

        /// <summary>
        /// Somme des valeurs des rubriques de ce code sous le sous-groupe courant.
        /// </summary>
        decimal Sum(string code);

        /// <summary>
        /// Valeur de la première rubrique de ce code dans le sous-groupe courant ou ses parents.
        /// </summary>
        string Value(string code);
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public class Existence : IContextPattern {

        [XmlAttribute()]
        public RubriqueUsage Usage { get; set; }

        [XmlAttribute()]
        public string Filter { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public class Constraint {

        public Constraint() {
            this.ZeroAccepted = true;
        }

        /// <summary>
        /// Format des dates dans le fichier déclaré (ex. ddMMyyyy).
        /// </summary>
        [XmlAttribute()]
        public string FormatDate { get; set; }

        [XmlAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool ZeroAccepted { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public class Length {

        [XmlAttribute()]
        public int Min { get; set; }

        [XmlAttribute()]
        public int Max { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public class Rule {

        [XmlAttribute()]
        public RuleType RuleType { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public class ValuesList : IContextPattern {

        [XmlAttribute()]
        public string Enumeration { get; set; }

        [XmlAttribute()]
        public string Filter { get; set; }
    }
}
