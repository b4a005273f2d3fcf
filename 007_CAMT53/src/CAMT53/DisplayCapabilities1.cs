namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// The user interface capabilities offered by a point of interaction.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DisplayCapabilities1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class DisplayCapabilities1 {
        
        /// <summary>
        /// Definition: Type of display associated to the POI.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("DispTp")]
        public UserInterface2Code DispTp {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Number of lines of display at the POI device.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,3}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("NbOfLines")]
        public string NbOfLines {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Number of characters per line that can be displayed.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[0-9]{1,3}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("LineWidth")]
        public string LineWidth {
            get;
            set;
        }
    }
}
