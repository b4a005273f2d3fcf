namespace CAMT53_AT {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:camt.053.001.02:APC:STUZZA:payments:003")]
    public enum DocumentType5Code {
        
        MSIN,
        
        CNFA,
        
        DNFA,
        
        CINV,
        
        CREN,
        
        DEBN,
        
        HIRI,
        
        SBIN,
        
        CMCN,
        
        SOAC,
        
        DISP,
        
        BOLD,
        
        VCHR,
        
        AROI,
        
        TSUT,
    }
}
