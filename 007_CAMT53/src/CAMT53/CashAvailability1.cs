namespace CAMT53 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("CashAvailability1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CashAvailability1 {
        
        private CashAvailabilityDate1Choice dtField;
        
        private ActiveOrHistoricCurrencyAndAmount amtField;
        
        private CreditDebitCode cdtDbtIndField;
        
        [System.Xml.Serialization.XmlElementAttribute("Dt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public CashAvailabilityDate1Choice Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CdtDbtInd")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public CreditDebitCode CdtDbtInd {
            get {
                return this.cdtDbtIndField;
            }
            set {
                this.cdtDbtIndField = value;
            }
        }
    }
}
