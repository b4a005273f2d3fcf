namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Card payment transactions that are aggregated from the underlying card transaction receiving system.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CardAggregated2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class CardAggregated2 {
        
        /// <summary>
        /// Definition: Value added service provided in addition to, or in place of the card payment service.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AddtlSvc")]
        public CardPaymentServiceType2Code AddtlSvc {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddtlSvcSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Specifies the category of the transaction, as defined in the 1993 version of ISO 8583 transaction class.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.Xml.Serialization.XmlElementAttribute("TxCtgy")]
        public string TxCtgy {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Identifier used by merchant to match reconciliation information, associated with an individual sale or merchant batch.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("SaleRcncltnId")]
        public string SaleRcncltnId {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Range of sequence numbers, if available, of transactions aggregated for card payment in this entry. The range represents the first and the last card sequence number. It is mainly used for the reconciliation of the transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SeqNbRg")]
        public CardSequenceNumberRange1 SeqNbRg {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Period of time when the card transactions took place.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TxDtRg")]
        public DateOrDateTimePeriod1Choice TxDtRg {
            get;
            set;
        }
    }
}
