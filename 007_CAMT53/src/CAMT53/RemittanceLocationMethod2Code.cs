namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("RemittanceLocationMethod2Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum RemittanceLocationMethod2Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("FAXI")]
        Faxi,
        
        [System.Xml.Serialization.XmlEnumAttribute("EDIC")]
        Edic,
        
        [System.Xml.Serialization.XmlEnumAttribute("URID")]
        Urid,
        
        [System.Xml.Serialization.XmlEnumAttribute("EMAL")]
        Emal,
        
        [System.Xml.Serialization.XmlEnumAttribute("POST")]
        Post,
        
        [System.Xml.Serialization.XmlEnumAttribute("SMSM")]
        Smsm,
    }
}
