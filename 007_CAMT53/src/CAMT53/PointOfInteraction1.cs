namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Data about the point of interaction.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PointOfInteraction1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class PointOfInteraction1 {
        
        /// <summary>
        /// Definition: Unique and unambiguous identification of a POI, as assigned by the party that provides the POI identification.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public GenericIdentification32 Id {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Name of the automated system used on the actual point-of-interaction.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("SysNm")]
        public string SysNm {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Character string identifying the terminal, by a merchant (for example, street - chain, shop ID), as defined by the acquirer.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("GrpId")]
        public string GrpId {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Technical capabilities offered by the POI.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cpblties")]
        public PointOfInteractionCapabilities1 Cpblties {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<PointOfInteractionComponent1> _cmpnt;

        [System.Xml.Serialization.XmlElementAttribute("Cmpnt")]
        public System.Collections.ObjectModel.Collection<PointOfInteractionComponent1> Cmpnt
        {
            get
            {
                return _cmpnt;
            }
            private set
            {
                _cmpnt = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CmpntSpecified {
            get {
                return (Cmpnt.Count != 0);
            }
        }

        public PointOfInteraction1() {
            _cmpnt = new System.Collections.ObjectModel.Collection<PointOfInteractionComponent1>();
        }
    }
}
