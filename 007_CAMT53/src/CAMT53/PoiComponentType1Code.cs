namespace CAMT53
{
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("POIComponentType1Code", Namespace= "urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum PoiComponentType1Code {
        
        [System.Xml.Serialization.XmlEnumAttribute("SOFT")]
        Soft,
        
        [System.Xml.Serialization.XmlEnumAttribute("EMVK")]
        Emvk,
        
        [System.Xml.Serialization.XmlEnumAttribute("EMVO")]
        Emvo,
        
        [System.Xml.Serialization.XmlEnumAttribute("MRIT")]
        Mrit,
        
        [System.Xml.Serialization.XmlEnumAttribute("CHIT")]
        Chit,
        
        [System.Xml.Serialization.XmlEnumAttribute("SECM")]
        Secm,
        
        [System.Xml.Serialization.XmlEnumAttribute("PEDV")]
        Pedv,
    }
}
