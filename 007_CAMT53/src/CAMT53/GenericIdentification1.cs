namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Further specifies the identification (for example, loyalty programme identification).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericIdentification1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class GenericIdentification1 {
        
        /// <summary>
        /// Definition: Unique identification, as assigned by an institution, to identify an entity, or  a participant or participants in a process.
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
        /// Definition: Name of the identification scheme, in a free text form
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("SchmeNm")]
        public string SchmeNm {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Entity that assigns the identification, in a free text form.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        public string Issr {
            get;
            set;
        }
    }
}
