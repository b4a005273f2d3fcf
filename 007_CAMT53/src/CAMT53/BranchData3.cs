namespace CAMT53 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("BranchData3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BranchData3 {
        
        private string idField;
        
        private string leiField;

        private string nmField;

        private PostalAddress24 pstlAdrField;
        
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LEI")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]{18,18}[0-9]{2,2}")]
        public string Lei {
            get {
                return this.leiField;
            }
            set {
                this.leiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Nm")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PstlAdr")]
        public PostalAddress24 PstlAdr {
            get {
                return this.pstlAdrField;
            }
            set {
                this.pstlAdrField = value;
            }
        }
    }
}
