namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Range of sequence numbers used for the reconciliation
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("CardSequenceNumberRange1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class CardSequenceNumberRange1 {
        
        /// <summary>
        /// Definition: First transaction used in the aggregated entry.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("FrstTx")]
        public string FrstTx {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Last transaction used in the aggregated entry.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("LastTx")]
        public string LastTx {
            get;
            set;
        }
    }
}
