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
    public class ApplicableHeaderTradeDeliveryShipToTradeParty
    {
        #region Fields

        [XmlIgnore]
        private Collection<PostalTradeAddress> _postalTradeAddress;

        #endregion

        [XmlElement("Name")]
        public string Name { get; set; }

        [XmlElement("PostalTradeAddress")]
        public Collection<PostalTradeAddress> PostalTradeAddress
        {
            get
            {
                return _postalTradeAddress;
            }
            private set
            {
                _postalTradeAddress = value;
            }
        }

        [XmlIgnore]
        public bool PostalTradeAddressSpecified
        {
            get
            {
                return PostalTradeAddress.Count != 0;
            }
        }
        public ApplicableHeaderTradeDeliveryShipToTradeParty()
        {
            _postalTradeAddress = new Collection<PostalTradeAddress>();
        }
    }
}
