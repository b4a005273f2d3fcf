namespace CAMT53_AT {
    using System.Xml.Serialization;


    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AT_GenericOrganisationIdentification1))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AT_GenericOrganisationIdentification1_Strd))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AT_GenericOrganisationIdentification1_TxDtls))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GenericOrganisationIdentification1 {
        
        private string idField;
        
        private OrganisationIdentificationSchemeName1Choice schmeNmField;
        
        private string issrField;

        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public OrganisationIdentificationSchemeName1Choice SchmeNm {
            get {
                return this.schmeNmField;
            }
            set {
                this.schmeNmField = value;
            }
        }
        
        public string Issr {
            get {
                return this.issrField;
            }
            set {
                this.issrField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AT_GenericOrganisationIdentification1 : GenericOrganisationIdentification1 {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AT_GenericOrganisationIdentification1_Strd : GenericOrganisationIdentification1 {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AT_GenericOrganisationIdentification1_TxDtls : GenericOrganisationIdentification1 {
    }
}
