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
    public class ApplicableHeaderTradeSettlementSpecifiedTradeSettlementPaymentMeans
    {
        #region Fields

        [XmlIgnore]
        private Collection<ApplicableHeaderTradeSettlementSpecifiedTradeSettlementPaymentMeansPayerPartyDebtorFinancialAccount> _payerPartyDebtorFinancialAccount;

        #endregion

        [XmlElement("TypeCode")]
        public string TypeCode { get; set; }

        [XmlElement("PayerPartyDebtorFinancialAccount")]
        public Collection<ApplicableHeaderTradeSettlementSpecifiedTradeSettlementPaymentMeansPayerPartyDebtorFinancialAccount> PayerPartyDebtorFinancialAccount
        {
            get
            {
                return _payerPartyDebtorFinancialAccount;
            }
            private set
            {
                _payerPartyDebtorFinancialAccount = value;
            }
        }

        [XmlIgnore]
        public bool PayerPartyDebtorFinancialAccountSpecified
        {
            get
            {
                return PayerPartyDebtorFinancialAccount.Count != 0;
            }
        }
        public ApplicableHeaderTradeSettlementSpecifiedTradeSettlementPaymentMeans()
        {
            _payerPartyDebtorFinancialAccount = new Collection<ApplicableHeaderTradeSettlementSpecifiedTradeSettlementPaymentMeansPayerPartyDebtorFinancialAccount>();
        }
    }
}
