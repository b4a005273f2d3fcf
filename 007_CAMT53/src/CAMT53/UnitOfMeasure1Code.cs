namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("UnitOfMeasure1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum UnitOfMeasure1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("PIEC")]
        Piec,
        
        [System.Xml.Serialization.XmlEnumAttribute("TONS")]
        Tons,
        
        [System.Xml.Serialization.XmlEnumAttribute("FOOT")]
        Foot,
        
        [System.Xml.Serialization.XmlEnumAttribute("GBGA")]
        Gbga,
        
        [System.Xml.Serialization.XmlEnumAttribute("USGA")]
        Usga,
        
        [System.Xml.Serialization.XmlEnumAttribute("GRAM")]
        Gram,
        
        [System.Xml.Serialization.XmlEnumAttribute("INCH")]
        Inch,
        
        [System.Xml.Serialization.XmlEnumAttribute("KILO")]
        Kilo,
        
        [System.Xml.Serialization.XmlEnumAttribute("PUND")]
        Pund,
        
        [System.Xml.Serialization.XmlEnumAttribute("METR")]
        Metr,
        
        [System.Xml.Serialization.XmlEnumAttribute("CMET")]
        Cmet,
        
        [System.Xml.Serialization.XmlEnumAttribute("MMET")]
        Mmet,
        
        [System.Xml.Serialization.XmlEnumAttribute("LITR")]
        Litr,
        
        [System.Xml.Serialization.XmlEnumAttribute("CELI")]
        Celi,
        
        [System.Xml.Serialization.XmlEnumAttribute("MILI")]
        Mili,
        
        [System.Xml.Serialization.XmlEnumAttribute("GBOU")]
        Gbou,
        
        [System.Xml.Serialization.XmlEnumAttribute("USOU")]
        Usou,
        
        [System.Xml.Serialization.XmlEnumAttribute("GBQA")]
        Gbqa,
        
        [System.Xml.Serialization.XmlEnumAttribute("USQA")]
        Usqa,
        
        [System.Xml.Serialization.XmlEnumAttribute("GBPI")]
        Gbpi,
        
        [System.Xml.Serialization.XmlEnumAttribute("USPI")]
        Uspi,
        
        [System.Xml.Serialization.XmlEnumAttribute("MILE")]
        Mile,
        
        [System.Xml.Serialization.XmlEnumAttribute("KMET")]
        Kmet,
        
        [System.Xml.Serialization.XmlEnumAttribute("YARD")]
        Yard,
        
        [System.Xml.Serialization.XmlEnumAttribute("SQKI")]
        Sqki,
        
        [System.Xml.Serialization.XmlEnumAttribute("HECT")]
        Hect,
        
        [System.Xml.Serialization.XmlEnumAttribute("ARES")]
        Ares,
        
        [System.Xml.Serialization.XmlEnumAttribute("SMET")]
        Smet,
        
        [System.Xml.Serialization.XmlEnumAttribute("SCMT")]
        Scmt,
        
        [System.Xml.Serialization.XmlEnumAttribute("SMIL")]
        Smil,
        
        [System.Xml.Serialization.XmlEnumAttribute("SQMI")]
        Sqmi,
        
        [System.Xml.Serialization.XmlEnumAttribute("SQYA")]
        Sqya,
        
        [System.Xml.Serialization.XmlEnumAttribute("SQFO")]
        Sqfo,
        
        [System.Xml.Serialization.XmlEnumAttribute("SQIN")]
        Sqin,
        
        [System.Xml.Serialization.XmlEnumAttribute("ACRE")]
        Acre,
    }
}
