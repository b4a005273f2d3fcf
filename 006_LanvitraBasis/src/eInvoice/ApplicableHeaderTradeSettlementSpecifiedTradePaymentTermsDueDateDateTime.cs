using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace eInvoice
{
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1057.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    public class ApplicableHeaderTradeSettlementSpecifiedTradePaymentTermsDueDateDateTime
    {
        #region Fields
        #endregion

        [Required]
        [XmlElement("DateTimeString", Namespace = "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100")]
        public DateTimeString DateTimeString { get; set; }
    }
}
