namespace CAMT53_AT {
    using System.Xml.Serialization;


    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AT_Party6Choice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AT_Party6Choice_Strd))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AT_Party6Choice_TxDtls))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Party6Choice {
        
        private object itemField;

        [System.Xml.Serialization.XmlElementAttribute("OrgId", typeof(OrganisationIdentification4))]
        [System.Xml.Serialization.XmlElementAttribute("PrvtId", typeof(PersonIdentification5))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AT_Party6Choice : Party6Choice {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AT_Party6Choice_Strd : Party6Choice {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AT_Party6Choice_TxDtls : Party6Choice {
    }
}
