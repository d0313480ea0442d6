namespace SOLROBEX.Norme {
    using System.Xml.Serialization;

    public partial class Rubrique {

        /// <summary>
        /// Ce que la fusion de fichiers fait de la rubrique : garder la première valeur, servir de
        /// clef aux occurrences de son sous-groupe, ou additionner les valeurs.
        /// </summary>
        [XmlAttribute()]
        [System.ComponentModel.DefaultValueAttribute(MergeAction.KeepFirst)]
        public MergeAction MergeAction { get; set; }
    }
}
