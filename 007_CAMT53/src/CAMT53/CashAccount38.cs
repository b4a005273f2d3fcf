namespace CAMT53 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("CashAccount38", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CashAccount38 {
        
        private AccountIdentification4Choice idField;
        
        private CashAccountType2Choice tpField;
        
        private string ccyField;
        
        private string nmField;
        
        private ProxyAccountIdentification1 prxyField;
        
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public AccountIdentification4Choice Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public CashAccountType2Choice Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Ccy")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{3,3}")]
        public string Ccy {
            get {
                return this.ccyField;
            }
            set {
                this.ccyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Nm")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Prxy")]
        public ProxyAccountIdentification1 Prxy {
            get {
                return this.prxyField;
            }
            set {
                this.prxyField = value;
            }
        }
    }
}
