namespace CAMT53 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("FinancialInstitutionIdentification18", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FinancialInstitutionIdentification18 {
        
        private string bicfiField;
        
        private ClearingSystemMemberIdentification2 clrSysMmbIdField;
        
        private string leiField;
        
        private string nmField;
        
        private PostalAddress24 pstlAdrField;
        
        private GenericFinancialIdentification1 othrField;
        
        [System.Xml.Serialization.XmlElementAttribute("BICFI")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]{4,4}[A-Z]{2,2}[A-Z0-9]{2,2}([A-Z0-9]{3,3}){0,1}")]
        public string Bicfi {
            get {
                return this.bicfiField;
            }
            set {
                this.bicfiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ClrSysMmbId")]
        public ClearingSystemMemberIdentification2 ClrSysMmbId {
            get {
                return this.clrSysMmbIdField;
            }
            set {
                this.clrSysMmbIdField = value;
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

        [System.Xml.Serialization.XmlElementAttribute("Othr")]
        public GenericFinancialIdentification1 Othr {
            get {
                return this.othrField;
            }
            set {
                this.othrField = value;
            }
        }
    }
}
