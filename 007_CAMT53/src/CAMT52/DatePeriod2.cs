namespace CAMT52 {
    
    
    /// <summary>
    /// Specifies the period as a period of dates.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DatePeriod2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class DatePeriod2 {
        
        /// <summary>
        /// Start date of the period.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FrDt", DataType="date")]
        [System.ComponentModel.DataAnnotations.Required()]
        public System.DateTime FrDt { get; set; }
        
        /// <summary>
        /// Specifies the date when the period ends.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ToDt", DataType="date")]
        [System.ComponentModel.DataAnnotations.Required()]
        public System.DateTime ToDt { get; set; }
    }
}
