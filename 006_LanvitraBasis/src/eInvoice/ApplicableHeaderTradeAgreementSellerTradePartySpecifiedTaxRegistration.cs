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
    public class ApplicableHeaderTradeAgreementSellerTradePartySpecifiedTaxRegistration
    {
        #region Fields



        [XmlIgnore]
        private Collection<ApplicableHeaderTradeAgreementSellerTradePartySpecifiedTaxRegistrationId> _id;

        #endregion



        [XmlElement("ID", IsNullable = true)]
        public Collection<ApplicableHeaderTradeAgreementSellerTradePartySpecifiedTaxRegistrationId> Id
        {
            get
            {
                return _id;
            }
            private set
            {
                _id = value;
            }
        }

        [XmlIgnore]
        public bool IdSpecified
        {
            get
            {
                return Id.Count != 0;
            }
        }
        public ApplicableHeaderTradeAgreementSellerTradePartySpecifiedTaxRegistration()
        {
            _id = new Collection<ApplicableHeaderTradeAgreementSellerTradePartySpecifiedTaxRegistrationId>();
        }
    }
}
