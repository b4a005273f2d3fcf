namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("UserInterface2Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum UserInterface2Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("MDSP")]
        Mdsp,
        
        [System.Xml.Serialization.XmlEnumAttribute("CDSP")]
        Cdsp,
    }
}
