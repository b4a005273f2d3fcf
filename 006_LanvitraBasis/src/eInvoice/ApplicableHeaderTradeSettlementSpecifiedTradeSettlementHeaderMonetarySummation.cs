using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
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
    public class ApplicableHeaderTradeSettlementSpecifiedTradeSettlementHeaderMonetarySummation
    {
        #region Fields

        [XmlIgnore]
        private Collection<ApplicableHeaderTradeSettlementSpecifiedTradeSettlementHeaderMonetarySummationTaxTotalAmount> _taxTotalAmount;

        #endregion

        [XmlElement("LineTotalAmount")]
        public string LineTotalAmount { get; set; }

        [XmlElement("ChargeTotalAmount")]
        public string ChargeTotalAmount { get; set; }

        [XmlElement("AllowanceTotalAmount")]
        public string AllowanceTotalAmount { get; set; }

        [XmlElement("TaxBasisTotalAmount")]
        public string TaxBasisTotalAmount { get; set; }

        [XmlElement("GrandTotalAmount")]
        public string GrandTotalAmount { get; set; }

        [XmlElement("TotalPrepaidAmount")]
        public string TotalPrepaidAmount { get; set; }

        [XmlElement("DuePayableAmount")]
        public string DuePayableAmount { get; set; }

        [XmlElement("TaxTotalAmount", IsNullable=true)]
        public Collection<ApplicableHeaderTradeSettlementSpecifiedTradeSettlementHeaderMonetarySummationTaxTotalAmount> TaxTotalAmount
        {
            get
            {
                return _taxTotalAmount;
            }
            private set
            {
                _taxTotalAmount = value;
            }
        }

        [XmlIgnore]
        public bool TaxTotalAmountSpecified
        {
            get
            {
                return TaxTotalAmount.Count != 0;
            }
        }
        public ApplicableHeaderTradeSettlementSpecifiedTradeSettlementHeaderMonetarySummation()
        {
            _taxTotalAmount = new Collection<ApplicableHeaderTradeSettlementSpecifiedTradeSettlementHeaderMonetarySummationTaxTotalAmount>();
        }
    }
}
