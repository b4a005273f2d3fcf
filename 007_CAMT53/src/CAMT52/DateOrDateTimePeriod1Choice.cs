namespace CAMT52 {
    
    
    /// <summary>
    /// Specifies the period as either a period of dates or a period of date and times.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DateOrDateTimePeriod1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class DateOrDateTimePeriod1Choice {
        
        /// <summary>
        /// Period expressed in days.
        /// Example: FromDate = 2006-01-01 ToDate = 2006-01-03
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Dt")]
        public DatePeriod2 Dt { get; set; }
        
        /// <summary>
        /// Period expressed in days and time.
        /// Example: FromDateTime = 2006-01-01T10:00:00 ToDateTime = 2006-01-01T23:00:00
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DtTm")]
        public DateTimePeriod1 DtTm { get; set; }
    }
}
