namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("CardholderVerificationCapability1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum CardholderVerificationCapability1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("MNSG")]
        Mnsg,
        
        [System.Xml.Serialization.XmlEnumAttribute("NPIN")]
        Npin,
        
        [System.Xml.Serialization.XmlEnumAttribute("FCPN")]
        Fcpn,
        
        [System.Xml.Serialization.XmlEnumAttribute("FEPN")]
        Fepn,
        
        [System.Xml.Serialization.XmlEnumAttribute("FDSG")]
        Fdsg,
        
        [System.Xml.Serialization.XmlEnumAttribute("FBIO")]
        Fbio,
        
        [System.Xml.Serialization.XmlEnumAttribute("MNVR")]
        Mnvr,
        
        [System.Xml.Serialization.XmlEnumAttribute("FBIG")]
        Fbig,
        
        [System.Xml.Serialization.XmlEnumAttribute("APKI")]
        Apki,
        
        [System.Xml.Serialization.XmlEnumAttribute("PKIS")]
        Pkis,
        
        [System.Xml.Serialization.XmlEnumAttribute("CHDT")]
        Chdt,
        
        [System.Xml.Serialization.XmlEnumAttribute("SCEC")]
        Scec,
    }
}
