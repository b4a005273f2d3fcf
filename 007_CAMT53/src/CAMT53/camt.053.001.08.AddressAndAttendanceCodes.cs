namespace CAMT53 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("AddressType2Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum AddressType2Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ADDR")]
        Addr,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PBOX")]
        Pbox,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HOME")]
        Home,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BIZZ")]
        Bizz,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MLTO")]
        Mlto,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DLVY")]
        Dlvy,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("AttendanceContext1Code", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public enum AttendanceContext1Code {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ATTD")]
        Attd,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SATT")]
        Satt,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UATT")]
        Uatt,
    }
}
