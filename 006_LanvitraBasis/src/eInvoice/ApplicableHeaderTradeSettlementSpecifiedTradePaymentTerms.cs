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
    public class ApplicableHeaderTradeSettlementSpecifiedTradePaymentTerms
    {
        #region Fields

        [XmlIgnore]
        private Collection<ApplicableHeaderTradeSettlementSpecifiedTradePaymentTermsDueDateDateTime> _dueDateDateTime;

        [XmlIgnore]
        private Collection<ApplicableHeaderTradeSettlementSpecifiedTradePaymentTermsApplicableTradePaymentDiscountTerms> _applicableTradePaymentDiscountTerms;

        #endregion

        [XmlElement("Description")]
        public string Description { get; set; }

        [XmlElement("DirectDebitMandateID")]
        public string DirectDebitMandateId { get; set; }

        [XmlElement("DueDateDateTime")]
        public Collection<ApplicableHeaderTradeSettlementSpecifiedTradePaymentTermsDueDateDateTime> DueDateDateTime
        {
            get
            {
                return _dueDateDateTime;
            }
            private set
            {
                _dueDateDateTime = value;
            }
        }

        [XmlIgnore]
        public bool DueDateDateTimeSpecified
        {
            get
            {
                return DueDateDateTime.Count != 0;
            }
        }
        public ApplicableHeaderTradeSettlementSpecifiedTradePaymentTerms()
        {
            _dueDateDateTime = new Collection<ApplicableHeaderTradeSettlementSpecifiedTradePaymentTermsDueDateDateTime>();
            _applicableTradePaymentDiscountTerms = new Collection<ApplicableHeaderTradeSettlementSpecifiedTradePaymentTermsApplicableTradePaymentDiscountTerms>();
        }

        [XmlElement("ApplicableTradePaymentDiscountTerms")]
        public Collection<ApplicableHeaderTradeSettlementSpecifiedTradePaymentTermsApplicableTradePaymentDiscountTerms> ApplicableTradePaymentDiscountTerms
        {
            get
            {
                return _applicableTradePaymentDiscountTerms;
            }
            private set
            {
                _applicableTradePaymentDiscountTerms = value;
            }
        }

        [XmlIgnore]
        public bool ApplicableTradePaymentDiscountTermsSpecified
        {
            get
            {
                return ApplicableTradePaymentDiscountTerms.Count != 0;
            }
        }
    }
}
