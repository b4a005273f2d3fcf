namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("CSCManagement1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum CscManagement1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("PRST")]
        Prst,
        
        [System.Xml.Serialization.XmlEnumAttribute("BYPS")]
        Byps,
        
        [System.Xml.Serialization.XmlEnumAttribute("UNRD")]
        Unrd,
        
        [System.Xml.Serialization.XmlEnumAttribute("NCSC")]
        Ncsc,
    }
}
