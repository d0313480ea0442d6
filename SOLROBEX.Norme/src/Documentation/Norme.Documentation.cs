namespace SOLROBEX.Norme {
    using System.Xml.Serialization;

    public partial class Norme {

        public NormeDocumentation Documentation { get; set; }
    }

    /// <summary>
    /// Documents de la norme : son cahier technique et son guide de remplissage en ligne.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public class NormeDocumentation {

        /// <summary>
        /// Cahier technique : chemin relatif au dossier de la norme, ou adresse d'une page.
        /// </summary>
        [XmlAttribute()]
        public string Cahier { get; set; }

        /// <summary>
        /// Adresse du guide de remplissage ; {0} y reçoit le code de la rubrique ou du sous-groupe.
        /// </summary>
        [XmlAttribute()]
        public string FillGuide { get; set; }
    }
}
