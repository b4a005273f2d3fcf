namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Unique and unambiguous way to identify an authority, a person or an organisation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericIdentification32", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class GenericIdentification32 {
        
        /// <summary>
        /// Definition: Unique and unambiguous identification of a party.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public string Id {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Specifies whether the identification refers to an organisation, a private person, or a device.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public PartyType3Code Tp {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TpSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Entity that assigns the identification.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        public PartyType4Code Issr {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IssrSpecified {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Short name used to identify the party, if any is defined.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("ShrtNm")]
        public string ShrtNm {
            get;
            set;
        }
    }
}
