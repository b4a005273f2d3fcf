using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace eInvoice
{
    [Serializable]
    [GeneratedCode("XmlSchemaClassGenerator", "2.1.1057.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    public class ApplicableHeaderTradeSettlementSpecifiedTradePaymentTermsApplicableTradePaymentDiscountTerms
    {
        #region Fields


        #endregion


        [XmlElement("BasisAmount")]
        public string BasisAmount { get; set; }

        [XmlElement("CalculationPercent")]
        public string CalculationPercent { get; set; }

        [XmlElement("ActualDiscountAmount")]
        public string ActualDiscountAmount { get; set; }
    }
}
