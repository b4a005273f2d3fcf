namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("AuthenticationMethod1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum AuthenticationMethod1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("UKNW")]
        Uknw,
        
        [System.Xml.Serialization.XmlEnumAttribute("BYPS")]
        Byps,
        
        [System.Xml.Serialization.XmlEnumAttribute("NPIN")]
        Npin,
        
        [System.Xml.Serialization.XmlEnumAttribute("FPIN")]
        Fpin,
        
        [System.Xml.Serialization.XmlEnumAttribute("CPSG")]
        Cpsg,
        
        [System.Xml.Serialization.XmlEnumAttribute("PPSG")]
        Ppsg,
        
        [System.Xml.Serialization.XmlEnumAttribute("MANU")]
        Manu,
        
        [System.Xml.Serialization.XmlEnumAttribute("MERC")]
        Merc,
        
        [System.Xml.Serialization.XmlEnumAttribute("SCRT")]
        Scrt,
        
        [System.Xml.Serialization.XmlEnumAttribute("SNCT")]
        Snct,
        
        [System.Xml.Serialization.XmlEnumAttribute("SCNL")]
        Scnl,
    }
}
