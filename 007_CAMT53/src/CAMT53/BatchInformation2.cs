namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Information related to the payment instruction message.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("BatchInformation2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class BatchInformation2 {
        
        /// <summary>
        /// Definition: Point to point reference, as assigned by the instructing party, and sent to the next party in the chain to unambiguously identify the message.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("MsgId")]
        public string MsgId {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Unique identification, as assigned by a sending party, to unambiguously identify the payment information group within the message.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("PmtInfId")]
        public string PmtInfId {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Number of individual transactions contained in the message.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,15}")]
        [System.Xml.Serialization.XmlElementAttribute("NbOfTxs")]
        public string NbOfTxs {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Total amount of money reported in this group of entries.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TtlAmt")]
        public ActiveOrHistoricCurrencyAndAmount TtlAmt {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Indicates whether in a debit or credit entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CdtDbtInd")]
        public CreditDebitCode CdtDbtInd {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdtDbtIndSpecified {
            get;
            set;
        }
    }
}
