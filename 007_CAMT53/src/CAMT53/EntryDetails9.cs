namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Batch characteristics and transaction details with regard to the underlying transfer of funds.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("EntryDetails9", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class EntryDetails9 {
        
        /// <summary>
        /// Definition: Set of elements used to provide information on the underlying payment instruction.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Btch")]
        public BatchInformation2 Btch {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<EntryTransaction10> _txDtls;

        /// <summary>
        /// Definition: Set of elements used to provide details of the individual entries that are included in the entry.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TxDtls")]
        public System.Collections.ObjectModel.Collection<EntryTransaction10> TxDtls
        {
            get
            {
                return _txDtls;
            }
            private set
            {
                _txDtls = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TxDtlsSpecified {
            get {
                return (TxDtls.Count != 0);
            }
        }

        public EntryDetails9() {
            _txDtls = new System.Collections.ObjectModel.Collection<EntryTransaction10>();
        }
    }
}
