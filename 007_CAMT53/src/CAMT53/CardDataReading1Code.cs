namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("CardDataReading1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum CardDataReading1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("TAGC")]
        Tagc,
        
        [System.Xml.Serialization.XmlEnumAttribute("PHYS")]
        Phys,
        
        [System.Xml.Serialization.XmlEnumAttribute("BRCD")]
        Brcd,
        
        [System.Xml.Serialization.XmlEnumAttribute("MGST")]
        Mgst,
        
        [System.Xml.Serialization.XmlEnumAttribute("CICC")]
        Cicc,
        
        [System.Xml.Serialization.XmlEnumAttribute("DFLE")]
        Dfle,
        
        [System.Xml.Serialization.XmlEnumAttribute("CTLS")]
        Ctls,
        
        [System.Xml.Serialization.XmlEnumAttribute("ECTL")]
        Ectl,
    }
}
