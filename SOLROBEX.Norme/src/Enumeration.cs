/*
 * Describes a list of values read from a file next to the norm file. On first access, ValuesList
 * picks a reader by Format and keeps it in _source. Later property changes do not change that
 * reader. NormePath is not in the XML and must be set before that first access; Norme.Deserialize
 * does this. ActiveValuesList filters the same values down to the ones not marked Deleted.
 */
namespace SOLROBEX.Norme {
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Liste de valeurs de la norme, lue dans un fichier externe (chemin relatif au fichier de
    /// norme) selon son format.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "SOLROBEXNorme")]
    public class Enumeration {

        /// <summary>
        /// Created on the first ValuesList read and reused by every later read.
        /// </summary>
        private EnumerationExternalFile _source;

        [XmlAttribute()]
        public string ID { get; set; }

        [XmlAttribute()]
        public ImportFormat Format { get; set; }

        [XmlAttribute()]
        public string File { get; set; }

        [XmlAttribute()]
        public bool HasTitle { get; set; }

        [XmlAttribute()]
        public bool ForceDeleted { get; set; }

        [XmlAttribute()]
        public bool IgnoreRedondant { get; set; }

        /// <summary>
        /// Relative File names are resolved against this path, which Norme.Deserialize assigns
        /// after reading the XML.
        /// </summary>
        [XmlIgnore()]
        public string NormePath { get; set; }

        /// <summary>
        /// Toutes les valeurs du fichier, lues au premier accès.
        /// </summary>
        [XmlIgnore()]
        public IEnumerable<ListValue> ValuesList {
            get {
                if (_source == null) {
                    // Any Format that is not listed, including the default enum value, falls
                    // through to the plain CSV reader.
                    switch (this.Format) {
                        case ImportFormat.CSVTrigramme:
                            _source = new EnumerationCSVTrigramme(NormePath, File, HasTitle, ForceDeleted, IgnoreRedondant);
                            break;
                        case ImportFormat.CSVParams:
                            _source = new EnumerationCSVParams(NormePath, File, HasTitle, ForceDeleted, IgnoreRedondant);
                            break;
                        case ImportFormat.EBPCTP:
                            // This reader takes no HasTitle argument, so that attribute has no
                            // effect for this format.
                            _source = new EnumerationEBPCTP(NormePath, File, ForceDeleted, IgnoreRedondant);
                            break;
                        default:
                            _source = new EnumerationCSV(NormePath, File, HasTitle, ForceDeleted, IgnoreRedondant);
                            break;
                    }
                }
                return _source.ListValues;
            }
        }

        /// <summary>
        /// Les valeurs non supprimées.
        /// </summary>
        [XmlIgnore()]
        public IEnumerable<ListValue> ActiveValuesList {
            get {
                // Builds a new list on each access, keeping the source order. An empty source
                // gives an empty list.
                List<ListValue> result = new List<ListValue>();
                foreach (ListValue v in this.ValuesList) {
                    if (!v.Deleted) {
                        result.Add(v);
                    }
                }
                return result;
            }
        }
    }

    /// <summary>
    /// Une valeur d'une liste : son code et ses libellés.
    /// </summary>
    public class ListValue {

        public string Value { get; set; }

        public string DisplayName { get; set; }

        public string ShortName { get; set; }

        public bool Deleted { get; set; }

        public string Trigramme { get; set; }

        /// <summary>
        /// Lists display DisplayName, so an entry without one shows as null.
        /// </summary>
        public override string ToString() {
            return this.DisplayName;
        }
    }
}
