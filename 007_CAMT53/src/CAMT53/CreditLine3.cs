namespace CAMT53 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("CreditLine3", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CreditLine3 {
        
        private bool inclField;
        
        private CreditLineType1Choice tpField;

        private ActiveOrHistoricCurrencyAndAmount amtField;
        
        private DateAndDateTime2Choice dtField;
        
        [System.Xml.Serialization.XmlElementAttribute("Incl")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public bool Incl {
            get {
                return this.inclField;
            }
            set {
                this.inclField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public CreditLineType1Choice Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Amt")]
        public ActiveOrHistoricCurrencyAndAmount Amt {
            get {
                return this.amtField;
            }
            set {
                this.amtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Dt")]
        public DateAndDateTime2Choice Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
    }
}
