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
    public class ApplicableHeaderTradeSettlementSpecifiedTradeAllowanceChargeCategoryTradeTax
    {
        #region Fields


        #endregion


        [XmlElement("TypeCode")]
        public string TypeCode { get; set; }

        [XmlElement("CategoryCode")]
        public string CategoryCode { get; set; }

        [XmlElement("RateApplicablePercent")]
        public string RateApplicablePercent { get; set; }
    }
}
