namespace CAMT53 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("CashBalance8", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CashBalance8 {
        
        private BalanceType13 tpField;

        private ActiveOrHistoricCurrencyAndAmount amtField;
        
        private CreditDebitCode cdtDbtIndField;
        
        private DateAndDateTime2Choice dtField;

        private System.Collections.ObjectModel.Collection<CreditLine3> cdtLineField;

        private System.Collections.ObjectModel.Collection<CashAvailability1> avlbtyField;

        public CashBalance8() {
            this.cdtLineField = new System.Collections.ObjectModel.Collection<CreditLine3>();
            this.avlbtyField = new System.Collections.ObjectModel.Collection<CashAvailability1>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public BalanceType13 Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CdtLine")]
        public System.Collections.ObjectModel.Collection<CreditLine3> CdtLine {
            get {
                return this.cdtLineField;
            }
            private set {
                this.cdtLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdtLineSpecified {
            get {
                return (this.CdtLine.Count != 0);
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
        
        [System.Xml.Serialization.XmlElementAttribute("Dt")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public DateAndDateTime2Choice Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Avlbty")]
        public System.Collections.ObjectModel.Collection<CashAvailability1> Avlbty {
            get {
                return this.avlbtyField;
            }
            private set {
                this.avlbtyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AvlbtySpecified {
            get {
                return (this.Avlbty.Count != 0);
            }
        }
    }
}
