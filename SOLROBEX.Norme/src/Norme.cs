namespace SOLROBEX.Norme {
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Racine d'un fichier de norme : structure (sous-groupes et rubriques), listes de valeurs,
    /// générateurs, outils de contrôle et sites de déclaration.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    [XmlRoot("Norme", Namespace = "SOLROBEXNorme", IsNullable = false)]
    public partial class Norme {

        [XmlAttribute()]
        public string Nom { get; set; }

        [XmlAttribute()]
        public string Description { get; set; }

        /// <summary>
        /// Année de la norme, qui complète les dates lues sans année.
        /// </summary>
        [XmlAttribute()]
        public int Annee { get; set; }

        [XmlAttribute()]
        public bool ObsoleteForNewFile { get; set; }

        public References References { get; set; }

        [XmlArrayItem("Generator", IsNullable = false)]
        public Generator[] Generators { get; set; }

        public DatabaseExtension DatabaseExtension { get; set; }

        [XmlArrayItem("DeclarationSite", IsNullable = false)]
        public DeclarationSite[] DeclarationSites { get; set; }

        [XmlArrayItem("ControlTool", IsNullable = false)]
        public ControlToolDescription[] ControlTools { get; set; }

        [XmlArrayItem("Enumeration", IsNullable = false)]
        public Enumeration[] Enumerations { get; set; }

        [XmlArrayItem("SousGroupe", IsNullable = false)]
        public SousGroupe[] SousGroupes { get; set; }

        /// <summary>
        /// Lit un fichier de norme ; les structures connaissent ensuite leur parent.
        /// </summary>
        public static Norme Deserialize(string path) {
            Norme norme;
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read)) {
                norme = (Norme)new XmlSerializer(typeof(Norme)).Deserialize(stream);
            }
            if (norme.SousGroupes != null) {
                foreach (SousGroupe sg in norme.SousGroupes) {
                    sg.Attach(null);
                }
            }
            if (norme.Enumerations != null) {
                foreach (Enumeration e in norme.Enumerations) {
                    e.NormePath = path;
                }
            }
            return norme;
        }

        /// <summary>
        /// Toutes les structures de sous-groupes, en profondeur d'abord.
        /// </summary>
        [XmlIgnore()]
        public IEnumerable<SousGroupe> AllSousGroupes {
            get {
                if (this.SousGroupes != null) {
                    foreach (SousGroupe sg in this.SousGroupes) {
                        foreach (SousGroupe child in sg.SelfAndDescendants) {
                            yield return child;
                        }
                    }
                }
            }
        }

        public SousGroupe GetSousGroupe(string code) {
            foreach (SousGroupe sg in this.AllSousGroupes) {
                if (sg.Code == code) {
                    return sg;
                }
            }
            return null;
        }

        /// <summary>
        /// Trouve la rubrique d'un code et le sous-groupe qui la porte.
        /// </summary>
        public bool GetRubrique(string code, out SousGroupe structure, out Rubrique rubrique) {
            foreach (SousGroupe sg in this.AllSousGroupes) {
                rubrique = sg.GetRubrique(code);
                if (rubrique != null) {
                    structure = sg;
                    return true;
                }
            }
            structure = null;
            rubrique = null;
            return false;
        }

        public Rubrique GetRubrique(string code) {
            SousGroupe structure;
            Rubrique rubrique;
            GetRubrique(code, out structure, out rubrique);
            return rubrique;
        }

        public Enumeration GetEnumeration(string id) {
            if (this.Enumerations != null) {
                foreach (Enumeration e in this.Enumerations) {
                    if (e.ID == id) {
                        return e;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Premier générateur du format demandé, ou null.
        /// </summary>
        public Generator GetGenerator(GeneratorFormat format) {
            if (this.Generators != null) {
                foreach (Generator g in this.Generators) {
                    if (g.Format == format) {
                        return g;
                    }
                }
            }
            return null;
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public partial class References {

        /// <summary>
        /// Code de la rubrique qui porte le nom de la norme dans les fichiers déclarés.
        /// </summary>
        [XmlAttribute()]
        public string RubriqueNorme { get; set; }

        /// <summary>
        /// Code de la rubrique qui porte le type de message (l'envoi) du fichier.
        /// </summary>
        [XmlAttribute()]
        public string RubriqueMessage { get; set; }

        /// <summary>
        /// Code de la rubrique qui porte la référence, tirée au hasard, de chaque déclaration.
        /// </summary>
        [XmlAttribute()]
        public string RubriqueReference { get; set; }

        [XmlAttribute()]
        public string SousGroupeSalarie { get; set; }

        [XmlAttribute()]
        public string SousGroupeEntreprise { get; set; }

        [XmlArrayItem("RootNode", IsNullable = false)]
        public RootNode[] RootNodes { get; set; }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public class RootNode {

        [XmlAttribute()]
        public string Code { get; set; }
    }
}
