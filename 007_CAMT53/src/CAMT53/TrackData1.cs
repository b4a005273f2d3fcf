namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Track data from card encoded on the card's magnetic stripe.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("TrackData1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class TrackData1 {
        
        /// <summary>
        /// Definition: Feature of the magnetic stripe providing information about a card, such as external features, security, and physical features.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]")]
        [System.Xml.Serialization.XmlElementAttribute("TrckNb")]
        public string TrckNb {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Track 1 or track 2 data physically recorded on a card as defined by ISO8583:1993.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("TrckVal")]
        public string TrckVal {
            get;
            set;
        }
    }
}
