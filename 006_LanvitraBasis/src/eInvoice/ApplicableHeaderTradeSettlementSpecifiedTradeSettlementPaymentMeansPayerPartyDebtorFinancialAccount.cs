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
    public class ApplicableHeaderTradeSettlementSpecifiedTradeSettlementPaymentMeansPayerPartyDebtorFinancialAccount
    {
        #region Fields


        #endregion



        [XmlElement("IBANID")]
        public string Ibanid { get; set; }
    }
}
