namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("CopyDuplicate1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum CopyDuplicate1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("CODU")]
        Codu,
        
        [System.Xml.Serialization.XmlEnumAttribute("COPY")]
        Copy,
        
        [System.Xml.Serialization.XmlEnumAttribute("DUPL")]
        Dupl,
    }
}
