namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ChargeBearerType1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum ChargeBearerType1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("DEBT")]
        Debt,
        
        [System.Xml.Serialization.XmlEnumAttribute("CRED")]
        Cred,
        
        [System.Xml.Serialization.XmlEnumAttribute("SHAR")]
        Shar,
        
        [System.Xml.Serialization.XmlEnumAttribute("SLEV")]
        Slev,
    }
}
