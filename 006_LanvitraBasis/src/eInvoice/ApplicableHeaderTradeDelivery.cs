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
    [XmlRoot("ApplicableHeaderTradeDelivery", Namespace = "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100")]
    public class ApplicableHeaderTradeDelivery
    {
        #region Fields

        [XmlIgnore]
        private Collection<ApplicableHeaderTradeDeliveryShipToTradeParty> _shipToTradeParty;

        [XmlIgnore]
        private Collection<ActualDeliverySupplyChainEvent> _actualDeliverySupplyChainEvent;

        [XmlIgnore]
        private Collection<DespatchAdviceReferencedDocument> _despatchAdviceReferencedDocument;

        [XmlIgnore]
        private Collection<DeliveryNoteReferencedDocument> _deliveryNoteReferencedDocument;

        #endregion



        [XmlElement("ShipToTradeParty")]
        public Collection<ApplicableHeaderTradeDeliveryShipToTradeParty> ShipToTradeParty
        {
            get
            {
                return _shipToTradeParty;
            }
            private set
            {
                _shipToTradeParty = value;
            }
        }

        [XmlIgnore]
        public bool ShipToTradePartySpecified
        {
            get
            {
                return ShipToTradeParty.Count != 0;
            }
        }
        public ApplicableHeaderTradeDelivery()
        {
            _shipToTradeParty = new Collection<ApplicableHeaderTradeDeliveryShipToTradeParty>();
            _actualDeliverySupplyChainEvent = new Collection<ActualDeliverySupplyChainEvent>();
            _despatchAdviceReferencedDocument = new Collection<DespatchAdviceReferencedDocument>();
            _deliveryNoteReferencedDocument = new Collection<DeliveryNoteReferencedDocument>();
        }

        [XmlElement("ActualDeliverySupplyChainEvent")]
        public Collection<ActualDeliverySupplyChainEvent> ActualDeliverySupplyChainEvent
        {
            get
            {
                return _actualDeliverySupplyChainEvent;
            }
            private set
            {
                _actualDeliverySupplyChainEvent = value;
            }
        }

        [XmlIgnore]
        public bool ActualDeliverySupplyChainEventSpecified
        {
            get
            {
                return ActualDeliverySupplyChainEvent.Count != 0;
            }
        }

        [XmlElement("DespatchAdviceReferencedDocument")]
        public Collection<DespatchAdviceReferencedDocument> DespatchAdviceReferencedDocument
        {
            get
            {
                return _despatchAdviceReferencedDocument;
            }
            private set
            {
                _despatchAdviceReferencedDocument = value;
            }
        }

        [XmlIgnore]
        public bool DespatchAdviceReferencedDocumentSpecified
        {
            get
            {
                return DespatchAdviceReferencedDocument.Count != 0;
            }
        }

        [XmlElement("DeliveryNoteReferencedDocument")]
        public Collection<DeliveryNoteReferencedDocument> DeliveryNoteReferencedDocument
        {
            get
            {
                return _deliveryNoteReferencedDocument;
            }
            private set
            {
                _deliveryNoteReferencedDocument = value;
            }
        }

        [XmlIgnore]
        public bool DeliveryNoteReferencedDocumentSpecified
        {
            get
            {
                return DeliveryNoteReferencedDocument.Count != 0;
            }
        }
    }
}
