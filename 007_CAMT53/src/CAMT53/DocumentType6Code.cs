namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("DocumentType6Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum DocumentType6Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("MSIN")]
        Msin,
        
        [System.Xml.Serialization.XmlEnumAttribute("CNFA")]
        Cnfa,
        
        [System.Xml.Serialization.XmlEnumAttribute("DNFA")]
        Dnfa,
        
        [System.Xml.Serialization.XmlEnumAttribute("CINV")]
        Cinv,
        
        [System.Xml.Serialization.XmlEnumAttribute("CREN")]
        Cren,
        
        [System.Xml.Serialization.XmlEnumAttribute("DEBN")]
        Debn,
        
        [System.Xml.Serialization.XmlEnumAttribute("HIRI")]
        Hiri,
        
        [System.Xml.Serialization.XmlEnumAttribute("SBIN")]
        Sbin,
        
        [System.Xml.Serialization.XmlEnumAttribute("CMCN")]
        Cmcn,
        
        [System.Xml.Serialization.XmlEnumAttribute("SOAC")]
        Soac,
        
        [System.Xml.Serialization.XmlEnumAttribute("DISP")]
        Disp,
        
        [System.Xml.Serialization.XmlEnumAttribute("BOLD")]
        Bold,
        
        [System.Xml.Serialization.XmlEnumAttribute("VCHR")]
        Vchr,
        
        [System.Xml.Serialization.XmlEnumAttribute("AROI")]
        Aroi,
        
        [System.Xml.Serialization.XmlEnumAttribute("TSUT")]
        Tsut,
        
        [System.Xml.Serialization.XmlEnumAttribute("PUOR")]
        Puor,
    }
}
