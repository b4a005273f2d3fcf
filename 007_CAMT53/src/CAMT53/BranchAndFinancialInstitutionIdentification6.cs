namespace CAMT53 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("BranchAndFinancialInstitutionIdentification6", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BranchAndFinancialInstitutionIdentification6 {
        
        private FinancialInstitutionIdentification18 finInstnIdField;
        
        private BranchData3 brnchIdField;
        
        [System.Xml.Serialization.XmlElementAttribute("FinInstnId")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public FinancialInstitutionIdentification18 FinInstnId {
            get {
                return this.finInstnIdField;
            }
            set {
                this.finInstnIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BrnchId")]
        public BranchData3 BrnchId {
            get {
                return this.brnchIdField;
            }
            set {
                this.brnchIdField = value;
            }
        }
    }
}
