namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("CreditDebitCode", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum CreditDebitCode {
        
        [System.Xml.Serialization.XmlEnumAttribute("CRDT")]
        CRDT,
        
        [System.Xml.Serialization.XmlEnumAttribute("DBIT")]
        DBIT,
    }
}
