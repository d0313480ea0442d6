namespace SOLROBEX.Norme {
    using System.Xml.Serialization;

    public partial class SousGroupe {

        /// <summary>
        /// Codes des sous-groupes descendants dont la grille récapitulative ajoute les colonnes :
        /// un niveau par code, chacun sous le précédent.
        /// </summary>
        [XmlArrayItem("Code", IsNullable = false)]
        public string[] SousGroupesRecapEnfants { get; set; }

        /// <summary>
        /// Dispositions proposées pour la grille récapitulative de ce sous-groupe.
        /// </summary>
        [XmlArrayItem("ModeleRecap", IsNullable = false)]
        public ModeleGrilleRecap[] ModelesRecap { get; set; }

        /// <summary>
        /// Colonnes calculées de la grille récapitulative.
        /// </summary>
        [XmlArrayItem("Extension", IsNullable = false)]
        public Extension[] Extensions { get; set; }
    }

    /// <summary>
    /// Disposition d'une grille récapitulative : ses colonnes visibles, dans l'ordre.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public class ModeleGrilleRecap {

        [XmlAttribute()]
        public string Nom { get; set; }

        [XmlElement("Colonne")]
        public ColonneRecap[] Colonnes { get; set; }
    }

    /// <summary>
    /// Colonne d'une disposition : le code d'une rubrique ou l'ID d'une extension ; Largeur 0 garde
    /// la largeur par défaut.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public class ColonneRecap {

        [XmlAttribute()]
        public string Champ { get; set; }

        [XmlAttribute()]
        public int Largeur { get; set; }
    }

    /// <summary>
    /// Colonne calculée : DisplayPattern, où {nom} prend la valeur de la requête de ce nom.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public class Extension {

        [XmlAttribute()]
        public string ID { get; set; }

        [XmlAttribute()]
        public string Name { get; set; }

        [XmlAttribute()]
        public string DisplayPattern { get; set; }

        [XmlElement("Query")]
        public ExtensionQuery[] Queries { get; set; }
    }

    /// <summary>
    /// Valeur nommée d'une extension : celle de la rubrique de ce code dans le sous-groupe.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public class ExtensionQuery {

        [XmlAttribute()]
        public string Name { get; set; }

        [XmlAttribute()]
        public string Rubrique { get; set; }
    }
}
