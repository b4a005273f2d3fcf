namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("TaxRecordPeriod1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum TaxRecordPeriod1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("MM01")]
        Mm01,
        
        [System.Xml.Serialization.XmlEnumAttribute("MM02")]
        Mm02,
        
        [System.Xml.Serialization.XmlEnumAttribute("MM03")]
        Mm03,
        
        [System.Xml.Serialization.XmlEnumAttribute("MM04")]
        Mm04,
        
        [System.Xml.Serialization.XmlEnumAttribute("MM05")]
        Mm05,
        
        [System.Xml.Serialization.XmlEnumAttribute("MM06")]
        Mm06,
        
        [System.Xml.Serialization.XmlEnumAttribute("MM07")]
        Mm07,
        
        [System.Xml.Serialization.XmlEnumAttribute("MM08")]
        Mm08,
        
        [System.Xml.Serialization.XmlEnumAttribute("MM09")]
        Mm09,
        
        [System.Xml.Serialization.XmlEnumAttribute("MM10")]
        Mm10,
        
        [System.Xml.Serialization.XmlEnumAttribute("MM11")]
        Mm11,
        
        [System.Xml.Serialization.XmlEnumAttribute("MM12")]
        Mm12,
        
        [System.Xml.Serialization.XmlEnumAttribute("QTR1")]
        Qtr1,
        
        [System.Xml.Serialization.XmlEnumAttribute("QTR2")]
        Qtr2,
        
        [System.Xml.Serialization.XmlEnumAttribute("QTR3")]
        Qtr3,
        
        [System.Xml.Serialization.XmlEnumAttribute("QTR4")]
        Qtr4,
        
        [System.Xml.Serialization.XmlEnumAttribute("HLF1")]
        Hlf1,
        
        [System.Xml.Serialization.XmlEnumAttribute("HLF2")]
        Hlf2,
    }
}
