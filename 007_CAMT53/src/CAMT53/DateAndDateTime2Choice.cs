namespace CAMT53 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("DateAndDateTime2Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DateAndDateTime2Choice {
        
        private System.DateTime dtField;
        
        private bool dtFieldSpecified;
        
        private System.DateTime dtTmField;
        
        private bool dtTmFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("Dt", DataType="date")]
        public System.DateTime Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtSpecified {
            get {
                return this.dtFieldSpecified;
            }
            set {
                this.dtFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DtTm", DataType="dateTime")]
        public System.DateTime DtTm {
            get {
                return this.dtTmField;
            }
            set {
                this.dtTmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DtTmSpecified {
            get {
                return this.dtTmFieldSpecified;
            }
            set {
                this.dtTmFieldSpecified = value;
            }
        }
    }
}
