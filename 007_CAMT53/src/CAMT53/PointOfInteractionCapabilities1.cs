namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Technical information related to card processing issues.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PointOfInteractionCapabilities1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class PointOfInteractionCapabilities1 {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CardDataReading1Code> _cardRdngCpblties;

        [System.Xml.Serialization.XmlElementAttribute("CardRdngCpblties")]
        public System.Collections.ObjectModel.Collection<CardDataReading1Code> CardRdngCpblties
        {
            get
            {
                return _cardRdngCpblties;
            }
            private set
            {
                _cardRdngCpblties = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CardRdngCpbltiesSpecified {
            get {
                return (CardRdngCpblties.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<CardholderVerificationCapability1Code> _crdhldrVrfctnCpblties;

        public PointOfInteractionCapabilities1() {
            _cardRdngCpblties = new System.Collections.ObjectModel.Collection<CardDataReading1Code>();
            _crdhldrVrfctnCpblties = new System.Collections.ObjectModel.Collection<CardholderVerificationCapability1Code>();
            _dispCpblties = new System.Collections.ObjectModel.Collection<DisplayCapabilities1>();
        }

        [System.Xml.Serialization.XmlElementAttribute("CrdhldrVrfctnCpblties")]
        public System.Collections.ObjectModel.Collection<CardholderVerificationCapability1Code> CrdhldrVrfctnCpblties
        {
            get
            {
                return _crdhldrVrfctnCpblties;
            }
            private set
            {
                _crdhldrVrfctnCpblties = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrdhldrVrfctnCpbltiesSpecified {
            get {
                return (CrdhldrVrfctnCpblties.Count != 0);
            }
        }

        /// <summary>
        /// Definition: Attribute of the system indicating whether POI has on-line capability and, if so, how it is established.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("OnLineCpblties")]
        public OnLineCapability1Code OnLineCpblties {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnLineCpbltiesSpecified {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<DisplayCapabilities1> _dispCpblties;

        [System.Xml.Serialization.XmlElementAttribute("DispCpblties")]
        public System.Collections.ObjectModel.Collection<DisplayCapabilities1> DispCpblties
        {
            get
            {
                return _dispCpblties;
            }
            private set
            {
                _dispCpblties = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DispCpbltiesSpecified {
            get {
                return (DispCpblties.Count != 0);
            }
        }

        /// <summary>
        /// Definition: Number of characters per line that can be printed by POI device (if present).
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,3}")]
        [System.Xml.Serialization.XmlElementAttribute("PrtLineWidth")]
        public string PrtLineWidth {
            get;
            set;
        }
    }
}
