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
    [XmlType(Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    public class ApplicableHeaderTradeAgreementSellerTradePartySpecifiedTaxRegistrationId
    {
        #region Fields


        #endregion



        [XmlText]
        public string Value { get; set; }

        [XmlAttribute("schemeID")]
        public string SchemeId { get; set; }
    }
}
