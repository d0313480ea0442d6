namespace SOLROBEX.Norme {
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Structure d'un sous-groupe de la norme : ses rubriques, ses sous-groupes enfants et leurs
    /// cardinalités.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public partial class SousGroupe {

        [XmlAttribute()]
        public string Code { get; set; }

        [XmlAttribute()]
        public string DisplayNameWhenEmpty { get; set; }

        /// <summary>
        /// Libellé d'une occurrence, où {CODE} est remplacé par la valeur de la rubrique CODE ;
        /// DisplayNameWhenEmpty sert quand il ne donne rien.
        /// </summary>
        [XmlAttribute()]
        public string DisplayName { get; set; }

        /// <summary>
        /// Avec UseGroup, les occurrences sont rassemblées sous un noeud nommé GroupName.
        /// </summary>
        [XmlAttribute()]
        public string GroupName { get; set; }

        [XmlAttribute()]
        public bool UseGroup { get; set; }

        /// <summary>
        /// Noeud replié à l'affichage.
        /// </summary>
        [XmlAttribute()]
        public bool Replie { get; set; }

        /// <summary>
        /// Le sous-groupe peut être différé (déclaré plus tard).
        /// </summary>
        [XmlAttribute()]
        public bool CanBeDelayed { get; set; }

        /// <summary>
        /// Cardinalités dans le parent ; une FilterCardinalite s'applique à un contexte.
        /// </summary>
        [XmlElement("Cardinalite")]
        public Cardinalite[] Cardinalites { get; set; }

        public DelayHeader DelayHeader { get; set; }

        [XmlArrayItem("Rubrique", IsNullable = false)]
        public Rubrique[] Rubriques { get; set; }

        [XmlArrayItem("SousGroupe", IsNullable = false)]
        public SousGroupe[] SousGroupes { get; set; }

        [XmlIgnore()]
        public SousGroupe Parent { get; private set; }

        /// <summary>
        /// Clef de tri des sous-groupes.
        /// </summary>
        [XmlIgnore()]
        public string CompareCode {
            get { return this.Code; }
        }

        internal void Attach(SousGroupe parent) {
            this.Parent = parent;
            if (this.Rubriques != null) {
                foreach (Rubrique r in this.Rubriques) {
                    r.Parent = this;
                }
            }
            if (this.SousGroupes != null) {
                foreach (SousGroupe sg in this.SousGroupes) {
                    sg.Attach(this);
                }
            }
        }

        internal IEnumerable<SousGroupe> SelfAndDescendants {
            get {
                yield return this;
                if (this.SousGroupes != null) {
                    foreach (SousGroupe sg in this.SousGroupes) {
                        foreach (SousGroupe child in sg.SelfAndDescendants) {
                            yield return child;
                        }
                    }
                }
            }
        }

        public Rubrique GetRubrique(string code) {
            if (this.Rubriques != null) {
                foreach (Rubrique r in this.Rubriques) {
                    if (r.Code == code) {
                        return r;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Vrai si la structure est un descendant (à toute profondeur) de ce sous-groupe.
        /// </summary>
        public bool ContainsSousGroupeRecurse(SousGroupe structure) {
            for (SousGroupe p = structure == null ? null : structure.Parent; p != null; p = p.Parent) {
                if (p == this) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Cherche un descendant par son code ; etapes reçoit le chemin depuis ce sous-groupe
        /// (inclus) jusqu'au parent du sous-groupe trouvé.
        /// </summary>
        public bool GetSousGroupe(string code, out IEnumerable<SousGroupe> etapes, out SousGroupe found) {
            List<SousGroupe> path = new List<SousGroupe>();
            found = null;
            foreach (SousGroupe sg in this.SelfAndDescendants) {
                if (sg != this && sg.Code == code) {
                    found = sg;
                    for (SousGroupe p = sg.Parent; p != this.Parent; p = p.Parent) {
                        path.Insert(0, p);
                    }
                    break;
                }
            }
            etapes = path;
            return found != null;
        }

        /// <summary>
        /// Cardinalité applicable au contexte : la FilterCardinalite la plus proche, sinon la
        /// cardinalité sans filtre, sinon (0,n).
        /// </summary>
        public Cardinalite GetCardinalite(Context context) {
            List<IContextPattern> filters = new List<IContextPattern>();
            Cardinalite result = null;
            if (this.Cardinalites != null) {
                foreach (Cardinalite c in this.Cardinalites) {
                    if (c is FilterCardinalite) {
                        filters.Add((FilterCardinalite)c);
                    } else if (result == null) {
                        result = c;
                    }
                }
            }
            Cardinalite closest = (Cardinalite)context.GetClosestPattern(filters);
            if (closest != null) {
                return closest;
            }
            return result ?? new Cardinalite() { Max = "n" };
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public class DelayHeader {

        /// <summary>
        /// Libellé du choix "différer le sous-groupe".
        /// </summary>
        [XmlAttribute()]
        public string CheckExclude { get; set; }

        /// <summary>
        /// Libellé du choix "déclarer le sous-groupe".
        /// </summary>
        [XmlAttribute()]
        public string CheckInclude { get; set; }
    }
}
