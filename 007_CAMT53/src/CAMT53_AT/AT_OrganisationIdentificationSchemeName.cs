namespace CAMT53_AT {
    using System.Xml.Serialization;


    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AT_OrganisationIdentificationSchemeName1Choice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AT_OrganisationIdentificationSchemeName1Choice_Strd))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OrganisationIdentificationSchemeName1Choice {
        
        private string itemField;
        
        private ItemChoiceType itemElementNameField;

        [System.Xml.Serialization.XmlElementAttribute("Cd", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Prtry", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AT_OrganisationIdentificationSchemeName1Choice : OrganisationIdentificationSchemeName1Choice {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AT_OrganisationIdentificationSchemeName1Choice_Strd : OrganisationIdentificationSchemeName1Choice {
    }
}
