namespace PELRETO {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:pain.008.001.02:APC:STUZZA:payments:004")]
    public enum RemittanceLocationMethod2Code {
        
        /// <remarks/>
        FAXI,
        
        /// <remarks/>
        EDIC,
        
        /// <remarks/>
        URID,
        
        /// <remarks/>
        EMAL,
        
        /// <remarks/>
        POST,
        
        /// <remarks/>
        SMSM,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:pain.008.001.02:APC:STUZZA:payments:004")]
    public enum NamePrefix1Code {
        
        /// <remarks/>
        DOCT,
        
        /// <remarks/>
        MIST,
        
        /// <remarks/>
        MISS,
        
        /// <remarks/>
        MADM,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:pain.008.001.02:APC:STUZZA:payments:004")]
    public enum PaymentMethod2Code {
        
        /// <remarks/>
        DD,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:pain.008.001.02:APC:STUZZA:payments:004")]
    public enum RegulatoryReportingType1Code {
        
        /// <remarks/>
        CRED,
        
        /// <remarks/>
        DEBT,
        
        /// <remarks/>
        BOTH,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:pain.008.001.02:APC:STUZZA:payments:004")]
    public enum TaxRecordPeriod1Code {
        
        /// <remarks/>
        MM01,
        
        /// <remarks/>
        MM02,
        
        /// <remarks/>
        MM03,
        
        /// <remarks/>
        MM04,
        
        /// <remarks/>
        MM05,
        
        /// <remarks/>
        MM06,
        
        /// <remarks/>
        MM07,
        
        /// <remarks/>
        MM08,
        
        /// <remarks/>
        MM09,
        
        /// <remarks/>
        MM10,
        
        /// <remarks/>
        MM11,
        
        /// <remarks/>
        MM12,
        
        /// <remarks/>
        QTR1,
        
        /// <remarks/>
        QTR2,
        
        /// <remarks/>
        QTR3,
        
        /// <remarks/>
        QTR4,
        
        /// <remarks/>
        HLF1,
        
        /// <remarks/>
        HLF2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:pain.008.001.02:APC:STUZZA:payments:004")]
    public enum Priority2Code {
        
        /// <remarks/>
        HIGH,
        
        /// <remarks/>
        NORM,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:pain.008.001.02:APC:STUZZA:payments:004")]
    public enum SequenceType1Code {
        
        /// <remarks/>
        FRST,
        
        /// <remarks/>
        RCUR,
        
        /// <remarks/>
        FNAL,
        
        /// <remarks/>
        OOFF,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:pain.008.001.02:APC:STUZZA:payments:004", IncludeInSchema=false)]
    public enum ItemChoiceType8 {
        
        /// <remarks/>
        Cd,
        
        /// <remarks/>
        Prtry,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ISO:pain.008.001.02:APC:STUZZA:payments:004", IncludeInSchema=false)]
    public enum ItemChoiceType7 {
        
        /// <remarks/>
        Cd,
        
        /// <remarks/>
        Prtry,
    }
}
