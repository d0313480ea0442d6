namespace SOLROBEX.Norme {
    using System.Xml.Serialization;
    using SOLROBEX.Norme.Properties;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FilterCardinalite))]
    public class Cardinalite {
        
        private int minField;
        
        private string maxField;

        public Cardinalite() {
            this.Min = 0;
            this.Max = "0";
        }

        public Cardinalite(Cardinalite other) {
            this.Min = other.Min;
            this.Max = other.Max;
        }

        [XmlIgnore]
        public int MinCount { 
            get { return this.Min; } 
            set { this.Min = value; } 
        }
        [XmlIgnore]
        public int MaxCount { 
            get { 
                if (this.Max == "n" || this.Max == "N") {
                    return int.MaxValue;
                } else {
                    int result;
                    if (int.TryParse(this.Max, out result)) {
                        return result;
                    } else {
                        throw new NormeException(Resources.BadNorme);
                    }
                }
            } 
            set {
                if (value == int.MaxValue) {
                    this.Max = "n";
                } else {
                    this.Max = value.ToString();
                }
            }
        }

        public static string ToString(int min , string max) {
            return string.Format("({0},{1})", min, max);
        }
        public static string ToString(int min, int max) {
            return ToString(min, max.ToString());
        }
        public override string ToString() {
            return ToString(this.Min, this.Max);
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Min {
            get {
                return this.minField;
            }
            set {
                this.minField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Max {
            get {
                return this.maxField;
            }
            set {
                this.maxField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "SOLROBEXNorme")]
    public class FilterCardinalite : Cardinalite,IContextPattern {
        
        private string filterField;

        public FilterCardinalite() :
                base() {
        }

        public FilterCardinalite(Cardinalite other) : 
                base(other) {
        }

        public FilterCardinalite(FilterCardinalite other) :
                this((Cardinalite)other)
        {
            this.Filter = other.Filter;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
    }
}
