namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("CardPaymentServiceType2Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum CardPaymentServiceType2Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("AGGR")]
        Aggr,
        
        [System.Xml.Serialization.XmlEnumAttribute("DCCV")]
        Dccv,
        
        [System.Xml.Serialization.XmlEnumAttribute("GRTT")]
        Grtt,
        
        [System.Xml.Serialization.XmlEnumAttribute("INSP")]
        Insp,
        
        [System.Xml.Serialization.XmlEnumAttribute("LOYT")]
        Loyt,
        
        [System.Xml.Serialization.XmlEnumAttribute("NRES")]
        Nres,
        
        [System.Xml.Serialization.XmlEnumAttribute("PUCO")]
        Puco,
        
        [System.Xml.Serialization.XmlEnumAttribute("RECP")]
        Recp,
        
        [System.Xml.Serialization.XmlEnumAttribute("SOAF")]
        Soaf,
        
        [System.Xml.Serialization.XmlEnumAttribute("UNAF")]
        Unaf,
        
        [System.Xml.Serialization.XmlEnumAttribute("VCAU")]
        Vcau,
    }
}
