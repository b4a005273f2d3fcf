namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionEnvironment1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum TransactionEnvironment1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("MERC")]
        Merc,
        
        [System.Xml.Serialization.XmlEnumAttribute("PRIV")]
        Priv,
        
        [System.Xml.Serialization.XmlEnumAttribute("PUBL")]
        Publ,
    }
}
