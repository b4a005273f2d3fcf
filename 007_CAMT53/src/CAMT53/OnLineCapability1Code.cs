namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OnLineCapability1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum OnLineCapability1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("OFLN")]
        Ofln,
        
        [System.Xml.Serialization.XmlEnumAttribute("ONLN")]
        Onln,
        
        [System.Xml.Serialization.XmlEnumAttribute("SMON")]
        Smon,
    }
}
