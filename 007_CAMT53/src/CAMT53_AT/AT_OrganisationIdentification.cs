namespace CAMT53_AT {
    using System.Xml.Serialization;


    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AT_OrganisationIdentification4))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AT_OrganisationIdentification4_Strd))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AT_OrganisationIdentification4_TxDtls))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OrganisationIdentification4 {
        
        private string bICOrBEIField;
        
        private GenericOrganisationIdentification1[] othrField;

        public string BICOrBEI {
            get {
                return this.bICOrBEIField;
            }
            set {
                this.bICOrBEIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Othr")]
        public GenericOrganisationIdentification1[] Othr {
            get {
                return this.othrField;
            }
            set {
                this.othrField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AT_OrganisationIdentification4 : OrganisationIdentification4 {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AT_OrganisationIdentification4_Strd : OrganisationIdentification4 {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AT_OrganisationIdentification4_TxDtls : OrganisationIdentification4 {
    }
}
