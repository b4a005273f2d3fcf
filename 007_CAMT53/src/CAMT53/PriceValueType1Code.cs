namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("PriceValueType1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum PriceValueType1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("DISC")]
        Disc,
        
        [System.Xml.Serialization.XmlEnumAttribute("PREM")]
        Prem,
        
        [System.Xml.Serialization.XmlEnumAttribute("PARV")]
        Parv,
    }
}
