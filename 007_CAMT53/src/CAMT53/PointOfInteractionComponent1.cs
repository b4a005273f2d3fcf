namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Set of data defining a component of a point of interaction.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("PointOfInteractionComponent1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class PointOfInteractionComponent1 {
        
        /// <summary>
        /// Definition: Code specifying a component of the POI.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("POICmpntTp")]
        public PoiComponentType1Code PoiCmpntTp {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Name of the manufacturer of the POI device. If the POI component type is a printer, then it should be indicated here.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("ManfctrId")]
        public string ManfctrId {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Model number of the POI device.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Mdl")]
        public string Mdl {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Revision number of the POI device, which the equipment manufacturer is responsible for storing in the device.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(16)]
        [System.Xml.Serialization.XmlElementAttribute("VrsnNb")]
        public string VrsnNb {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Serial number of the POI component, if any is defined.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("SrlNb")]
        public string SrlNb {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> _apprvlNb;

        /// <summary>
        /// Definition: Identification of the SRED certification. To be used only if POI Component type "ApprovalNumber" is used.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("ApprvlNb")]
        public System.Collections.ObjectModel.Collection<string> ApprvlNb
        {
            get
            {
                return _apprvlNb;
            }
            private set
            {
                _apprvlNb = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ApprvlNbSpecified {
            get {
                return (ApprvlNb.Count != 0);
            }
        }

        public PointOfInteractionComponent1() {
            _apprvlNb = new System.Collections.ObjectModel.Collection<string>();
        }
    }
}
