namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("PreferredContactMethod1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum PreferredContactMethod1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("LETT")]
        Lett,
        
        [System.Xml.Serialization.XmlEnumAttribute("MAIL")]
        Mail,
        
        [System.Xml.Serialization.XmlEnumAttribute("PHON")]
        Phon,
        
        [System.Xml.Serialization.XmlEnumAttribute("FAXX")]
        Faxx,
        
        [System.Xml.Serialization.XmlEnumAttribute("CELL")]
        Cell,
    }
}
