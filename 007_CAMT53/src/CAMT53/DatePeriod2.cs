namespace CAMT53 {
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Period of time defined as a fromdate and a todate.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("DatePeriod2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
    public partial class DatePeriod2 {
        
        /// <summary>
        /// Definition: Start date of the period.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("FrDt", DataType="date")]
        public System.DateTime FrDt {
            get;
            set;
        }
        
        /// <summary>
        /// Definition: End date of the period.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("ToDt", DataType="date")]
        public System.DateTime ToDt {
            get;
            set;
        }
    }
}
