namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("DocumentType3Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum DocumentType3Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("RADM")]
        Radm,
        
        [System.Xml.Serialization.XmlEnumAttribute("RPIN")]
        Rpin,
        
        [System.Xml.Serialization.XmlEnumAttribute("FXDR")]
        Fxdr,
        
        [System.Xml.Serialization.XmlEnumAttribute("DISP")]
        Disp,
        
        [System.Xml.Serialization.XmlEnumAttribute("PUOR")]
        Puor,
        
        [System.Xml.Serialization.XmlEnumAttribute("SCOR")]
        Scor,
    }
}
