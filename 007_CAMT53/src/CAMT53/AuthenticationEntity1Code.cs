namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("AuthenticationEntity1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum AuthenticationEntity1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("ICCD")]
        Iccd,
        
        [System.Xml.Serialization.XmlEnumAttribute("AGNT")]
        Agnt,
        
        [System.Xml.Serialization.XmlEnumAttribute("MERC")]
        Merc,
    }
}
