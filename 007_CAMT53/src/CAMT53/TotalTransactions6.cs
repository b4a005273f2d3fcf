namespace CAMT53 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("TotalTransactions6", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TotalTransactions6 {
        
        private NumberAndSumOfTransactions4 ttlNtriesField;
        
        private NumberAndSumOfTransactions1 ttlCdtNtriesField;
        
        private NumberAndSumOfTransactions1 ttlDbtNtriesField;

        private System.Collections.ObjectModel.Collection<TotalsPerBankTransactionCode5> ttlNtriesPerBkTxCdField;

        public TotalTransactions6() {
            this.ttlNtriesPerBkTxCdField = new System.Collections.ObjectModel.Collection<TotalsPerBankTransactionCode5>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TtlNtries")]
        public NumberAndSumOfTransactions4 TtlNtries {
            get {
                return this.ttlNtriesField;
            }
            set {
                this.ttlNtriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TtlCdtNtries")]
        public NumberAndSumOfTransactions1 TtlCdtNtries {
            get {
                return this.ttlCdtNtriesField;
            }
            set {
                this.ttlCdtNtriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TtlDbtNtries")]
        public NumberAndSumOfTransactions1 TtlDbtNtries {
            get {
                return this.ttlDbtNtriesField;
            }
            set {
                this.ttlDbtNtriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TtlNtriesPerBkTxCd")]
        public System.Collections.ObjectModel.Collection<TotalsPerBankTransactionCode5> TtlNtriesPerBkTxCd {
            get {
                return this.ttlNtriesPerBkTxCdField;
            }
            private set {
                this.ttlNtriesPerBkTxCdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TtlNtriesPerBkTxCdSpecified {
            get {
                return (this.TtlNtriesPerBkTxCd.Count != 0);
            }
        }
    }
}
