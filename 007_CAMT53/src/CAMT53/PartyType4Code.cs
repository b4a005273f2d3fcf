namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("PartyType4Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum PartyType4Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("MERC")]
        Merc,
        
        [System.Xml.Serialization.XmlEnumAttribute("ACCP")]
        Accp,
        
        [System.Xml.Serialization.XmlEnumAttribute("ITAG")]
        Itag,
        
        [System.Xml.Serialization.XmlEnumAttribute("ACQR")]
        Acqr,
        
        [System.Xml.Serialization.XmlEnumAttribute("CISS")]
        Ciss,
        
        [System.Xml.Serialization.XmlEnumAttribute("TAXH")]
        Taxh,
    }
}
