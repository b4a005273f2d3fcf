namespace CAMT52 {
    
    
    /// <summary>
    /// Set of characteristics related to a card payment transaction aggregated on the account.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CardAggregated2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CardAggregated2 {
        
        /// <summary>
        /// Set of elements used to provide details on the processing sub-function that was performed
        /// using the card.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AddtlSvc")]
        public CardPaymentServiceType2Code AddtlSvc { get; set; }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AddtlSvcSpecified { get; set; }
        
        /// <summary>
        /// Unique and unambiguous identification of a card payment transaction category.
        /// This is used to describe or qualify the complete card payment transaction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TxCtgy")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        public string TxCtgy { get; set; }
        
        /// <summary>
        /// Reconciliation identification between a payment and a sale. This is used to reference the
        /// sale record within the context of the sale system.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SaleRcncltnId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string SaleRcncltnId { get; set; }
        
        /// <summary>
        /// Provides a range of transaction sequence numbers related to the card payment.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SeqNbRg")]
        public CardSequenceNumberRange1 SeqNbRg { get; set; }
        
        /// <summary>
        /// Provides a range of Dates or DateTimes related to the card payment.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TxDtRg")]
        public DateOrDateTimePeriod1Choice TxDtRg { get; set; }
    }
}
