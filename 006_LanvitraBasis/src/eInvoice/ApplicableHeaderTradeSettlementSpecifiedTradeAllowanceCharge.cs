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
    public class ApplicableHeaderTradeSettlementSpecifiedTradeAllowanceCharge
    {
        #region Fields

        [XmlIgnore]
        private Collection<ChargeIndicator> _chargeIndicator;

        [XmlIgnore]
        private Collection<ApplicableHeaderTradeSettlementSpecifiedTradeAllowanceChargeCategoryTradeTax> _categoryTradeTax;

        #endregion

        [XmlElement("ActualAmount")]
        public string ActualAmount { get; set; }

        [XmlElement("Reason")]
        public string Reason { get; set; }

        [XmlElement("ChargeIndicator")]
        public Collection<ChargeIndicator> ChargeIndicator
        {
            get
            {
                return _chargeIndicator;
            }
            private set
            {
                _chargeIndicator = value;
            }
        }

        [XmlIgnore]
        public bool ChargeIndicatorSpecified
        {
            get
            {
                return ChargeIndicator.Count != 0;
            }
        }
        public ApplicableHeaderTradeSettlementSpecifiedTradeAllowanceCharge()
        {
            _chargeIndicator = new Collection<ChargeIndicator>();
            _categoryTradeTax = new Collection<ApplicableHeaderTradeSettlementSpecifiedTradeAllowanceChargeCategoryTradeTax>();
        }

        [XmlElement("CategoryTradeTax")]
        public Collection<ApplicableHeaderTradeSettlementSpecifiedTradeAllowanceChargeCategoryTradeTax> CategoryTradeTax
        {
            get
            {
                return _categoryTradeTax;
            }
            private set
            {
                _categoryTradeTax = value;
            }
        }

        [XmlIgnore]
        public bool CategoryTradeTaxSpecified
        {
            get
            {
                return CategoryTradeTax.Count != 0;
            }
        }
    }
}
