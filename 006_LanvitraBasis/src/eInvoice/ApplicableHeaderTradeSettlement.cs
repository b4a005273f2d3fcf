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
    [XmlRoot("ApplicableHeaderTradeSettlement", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    public class ApplicableHeaderTradeSettlement
    {
        #region Fields

        [XmlIgnore]
        private Collection<ApplicableHeaderTradeSettlementSpecifiedTradeSettlementPaymentMeans> _specifiedTradeSettlementPaymentMeans;

        [XmlIgnore]
        private Collection<ApplicableTradeTax> _applicableTradeTax;

        [XmlIgnore]
        private Collection<ApplicableHeaderTradeSettlementSpecifiedTradeAllowanceCharge> _specifiedTradeAllowanceCharge;

        [XmlIgnore]
        private Collection<ApplicableHeaderTradeSettlementSpecifiedTradePaymentTerms> _specifiedTradePaymentTerms;

        [XmlIgnore]
        private Collection<ApplicableHeaderTradeSettlementSpecifiedTradeSettlementHeaderMonetarySummation> _specifiedTradeSettlementHeaderMonetarySummation;

        #endregion

        [XmlElement("CreditorReferenceID")]
        public string CreditorReferenceId { get; set; }

        [XmlElement("PaymentReference")]
        public string PaymentReference { get; set; }

        [XmlElement("InvoiceCurrencyCode")]
        public string InvoiceCurrencyCode { get; set; }

        [XmlElement("SpecifiedTradeSettlementPaymentMeans")]
        public Collection<ApplicableHeaderTradeSettlementSpecifiedTradeSettlementPaymentMeans> SpecifiedTradeSettlementPaymentMeans
        {
            get
            {
                return _specifiedTradeSettlementPaymentMeans;
            }
            private set
            {
                _specifiedTradeSettlementPaymentMeans = value;
            }
        }

        [XmlIgnore]
        public bool SpecifiedTradeSettlementPaymentMeansSpecified
        {
            get
            {
                return SpecifiedTradeSettlementPaymentMeans.Count != 0;
            }
        }
        public ApplicableHeaderTradeSettlement()
        {
            _specifiedTradeSettlementPaymentMeans = new Collection<ApplicableHeaderTradeSettlementSpecifiedTradeSettlementPaymentMeans>();
            _applicableTradeTax = new Collection<ApplicableTradeTax>();
            _specifiedTradeAllowanceCharge = new Collection<ApplicableHeaderTradeSettlementSpecifiedTradeAllowanceCharge>();
            _specifiedTradePaymentTerms = new Collection<ApplicableHeaderTradeSettlementSpecifiedTradePaymentTerms>();
            _specifiedTradeSettlementHeaderMonetarySummation = new Collection<ApplicableHeaderTradeSettlementSpecifiedTradeSettlementHeaderMonetarySummation>();
        }

        [XmlElement("ApplicableTradeTax")]
        public Collection<ApplicableTradeTax> ApplicableTradeTax
        {
            get
            {
                return _applicableTradeTax;
            }
            private set
            {
                _applicableTradeTax = value;
            }
        }

        [XmlIgnore]
        public bool ApplicableTradeTaxSpecified
        {
            get
            {
                return ApplicableTradeTax.Count != 0;
            }
        }

        [XmlElement("SpecifiedTradeAllowanceCharge")]
        public Collection<ApplicableHeaderTradeSettlementSpecifiedTradeAllowanceCharge> SpecifiedTradeAllowanceCharge
        {
            get
            {
                return _specifiedTradeAllowanceCharge;
            }
            private set
            {
                _specifiedTradeAllowanceCharge = value;
            }
        }

        [XmlIgnore]
        public bool SpecifiedTradeAllowanceChargeSpecified
        {
            get
            {
                return SpecifiedTradeAllowanceCharge.Count != 0;
            }
        }

        [XmlElement("SpecifiedTradePaymentTerms")]
        public Collection<ApplicableHeaderTradeSettlementSpecifiedTradePaymentTerms> SpecifiedTradePaymentTerms
        {
            get
            {
                return _specifiedTradePaymentTerms;
            }
            private set
            {
                _specifiedTradePaymentTerms = value;
            }
        }

        [XmlIgnore]
        public bool SpecifiedTradePaymentTermsSpecified
        {
            get
            {
                return SpecifiedTradePaymentTerms.Count != 0;
            }
        }

        [XmlElement("SpecifiedTradeSettlementHeaderMonetarySummation")]
        public Collection<ApplicableHeaderTradeSettlementSpecifiedTradeSettlementHeaderMonetarySummation> SpecifiedTradeSettlementHeaderMonetarySummation
        {
            get
            {
                return _specifiedTradeSettlementHeaderMonetarySummation;
            }
            private set
            {
                _specifiedTradeSettlementHeaderMonetarySummation = value;
            }
        }

        [XmlIgnore]
        public bool SpecifiedTradeSettlementHeaderMonetarySummationSpecified
        {
            get
            {
                return SpecifiedTradeSettlementHeaderMonetarySummation.Count != 0;
            }
        }
    }
}
