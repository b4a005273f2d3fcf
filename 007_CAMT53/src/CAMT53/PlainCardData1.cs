namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Set of elements required to identify a card.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PlainCardData1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class PlainCardData1 {
        /// <summary>
        /// Definition: Primary account number (PAN) identifying a card. Usage: This data element is mandatory.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{8,28}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("PAN")]
        public string Pan {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Sequence number of the card designated by the PAN.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{2,3}")]
        [System.Xml.Serialization.XmlElementAttribute("CardSeqNb")]
        public string CardSeqNb {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Specifies the date from which the card can be used.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FctvDt")]
        public string FctvDt {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Specifies the year and month after which the card can not be used.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("XpryDt")]
        public string XpryDt {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Three digit code used to identify a card with a chip plus service attributes, such as the use of the card.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{3}")]
        [System.Xml.Serialization.XmlElementAttribute("SvcCd")]
        public string SvcCd {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<TrackData1> _trckData;

        [System.Xml.Serialization.XmlElementAttribute("TrckData")]
        public System.Collections.ObjectModel.Collection<TrackData1> TrckData
        {
            get
            {
                return _trckData;
            }
            private set
            {
                _trckData = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TrckDataSpecified {
            get {
                return (TrckData.Count != 0);
            }
        }

        public PlainCardData1() {
            _trckData = new System.Collections.ObjectModel.Collection<TrackData1>();
        }
        
        /// <summary>
        /// Information about the verification code used in the authorisation process, usually referred as card verification value or signature panel code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CardSctyCd")]
        public CardSecurityInformation1 CardSctyCd {
            get;
            set;
        }
    }
}
