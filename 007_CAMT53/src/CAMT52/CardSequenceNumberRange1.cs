namespace CAMT52 {
    
    
    /// <summary>
    /// Provides a range of transaction sequence numbers related to the card payment.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CardSequenceNumberRange1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class CardSequenceNumberRange1 {
        
        /// <summary>
        /// Sequential identifier of the transaction recorded by the transaction processing system at the
        /// acceptor. The content of this element is a numeric increasing counter.
        /// This is the lower bound of the range.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FrstTx")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string FrstTx { get; set; }
        
        /// <summary>
        /// Sequential identifier of the transaction recorded by the transaction processing system at the
        /// acceptor. The content of this element is a numeric increasing counter.
        /// This is the upper bound of the range.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LastTx")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string LastTx { get; set; }
    }
}
