namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Period expressed as a date or as a date and time with a start and end time.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DateOrDateTimePeriod1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class DateOrDateTimePeriod1Choice {
        
        /// <summary>
        /// Definition: Period expressed as a start date and an end date.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Dt")]
        public DatePeriod2 Dt {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: Period expressed as a start date and time and an end date and time.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DtTm")]
        public DateTimePeriod1 DtTm {
            get;
            set;
        }
    }
}
