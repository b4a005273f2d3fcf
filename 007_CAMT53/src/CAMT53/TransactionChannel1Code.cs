namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("TransactionChannel1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum TransactionChannel1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("MAIL")]
        Mail,
        
        [System.Xml.Serialization.XmlEnumAttribute("TLPH")]
        Tlph,
        
        [System.Xml.Serialization.XmlEnumAttribute("ECOM")]
        Ecom,
        
        [System.Xml.Serialization.XmlEnumAttribute("TVPY")]
        Tvpy,
    }
}
