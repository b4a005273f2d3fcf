namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("NamePrefix2Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum NamePrefix2Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("DOCT")]
        Doct,
        
        [System.Xml.Serialization.XmlEnumAttribute("MADM")]
        Madm,
        
        [System.Xml.Serialization.XmlEnumAttribute("MISS")]
        Miss,
        
        [System.Xml.Serialization.XmlEnumAttribute("MIST")]
        Mist,
        
        [System.Xml.Serialization.XmlEnumAttribute("MIKS")]
        Miks,
    }
}
