using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;

namespace BELDALIO.ServicePaypal
{
	[XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	public class DoAuthorizationRequestType : AbstractRequestType
	{
		private string transactionIDField;

		private TransactionEntityType transactionEntityField;

		private bool transactionEntityFieldSpecified;

		private BasicAmountType amountField;

		private AddressType shipToAddressField;

		private PaymentDetailsItemType[] paymentDetailsItemField;

		private BasicAmountType itemTotalField;

		private BasicAmountType shippingTotalField;

		private BasicAmountType handlingTotalField;

		private BasicAmountType taxTotalField;

		private BasicAmountType insuranceTotalField;

		private BasicAmountType shippingDiscountField;

		private string orderDescriptionField;

		private string customField;

		private string msgSubIDField;

		private string iPAddressField;

		private string shipToStoreField;

		[XmlElement(Order = 0)]
		public string TransactionID
		{
			get
			{
				return this.transactionIDField;
			}
			set
			{
				this.transactionIDField = value;
				this.RaisePropertyChanged("TransactionID");
			}
		}

		[XmlElement(Order = 1)]
		public TransactionEntityType TransactionEntity
		{
			get
			{
				return this.transactionEntityField;
			}
			set
			{
				this.transactionEntityField = value;
				this.RaisePropertyChanged("TransactionEntity");
			}
		}

		[XmlIgnore]
		public bool TransactionEntitySpecified
		{
			get
			{
				return this.transactionEntityFieldSpecified;
			}
			set
			{
				this.transactionEntityFieldSpecified = value;
				this.RaisePropertyChanged("TransactionEntitySpecified");
			}
		}

		[XmlElement(Order = 2)]
		public BasicAmountType Amount
		{
			get
			{
				return this.amountField;
			}
			set
			{
				this.amountField = value;
				this.RaisePropertyChanged("Amount");
			}
		}

		[XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 3)]
		public AddressType ShipToAddress
		{
			get
			{
				return this.shipToAddressField;
			}
			set
			{
				this.shipToAddressField = value;
				this.RaisePropertyChanged("ShipToAddress");
			}
		}

		[XmlElement("PaymentDetailsItem", Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 4)]
		public PaymentDetailsItemType[] PaymentDetailsItem
		{
			get
			{
				return this.paymentDetailsItemField;
			}
			set
			{
				this.paymentDetailsItemField = value;
				this.RaisePropertyChanged("PaymentDetailsItem");
			}
		}

		[XmlElement(Order = 5)]
		public BasicAmountType ItemTotal
		{
			get
			{
				return this.itemTotalField;
			}
			set
			{
				this.itemTotalField = value;
				this.RaisePropertyChanged("ItemTotal");
			}
		}

		[XmlElement(Order = 6)]
		public BasicAmountType ShippingTotal
		{
			get
			{
				return this.shippingTotalField;
			}
			set
			{
				this.shippingTotalField = value;
				this.RaisePropertyChanged("ShippingTotal");
			}
		}

		[XmlElement(Order = 7)]
		public BasicAmountType HandlingTotal
		{
			get
			{
				return this.handlingTotalField;
			}
			set
			{
				this.handlingTotalField = value;
				this.RaisePropertyChanged("HandlingTotal");
			}
		}

		[XmlElement(Order = 8)]
		public BasicAmountType TaxTotal
		{
			get
			{
				return this.taxTotalField;
			}
			set
			{
				this.taxTotalField = value;
				this.RaisePropertyChanged("TaxTotal");
			}
		}

		[XmlElement(Order = 9)]
		public BasicAmountType InsuranceTotal
		{
			get
			{
				return this.insuranceTotalField;
			}
			set
			{
				this.insuranceTotalField = value;
				this.RaisePropertyChanged("InsuranceTotal");
			}
		}

		[XmlElement(Order = 10)]
		public BasicAmountType ShippingDiscount
		{
			get
			{
				return this.shippingDiscountField;
			}
			set
			{
				this.shippingDiscountField = value;
				this.RaisePropertyChanged("ShippingDiscount");
			}
		}

		[XmlElement(Order = 11)]
		public string OrderDescription
		{
			get
			{
				return this.orderDescriptionField;
			}
			set
			{
				this.orderDescriptionField = value;
				this.RaisePropertyChanged("OrderDescription");
			}
		}

		[XmlElement(Order = 12)]
		public string Custom
		{
			get
			{
				return this.customField;
			}
			set
			{
				this.customField = value;
				this.RaisePropertyChanged("Custom");
			}
		}

		[XmlElement(Order = 13)]
		public string MsgSubID
		{
			get
			{
				return this.msgSubIDField;
			}
			set
			{
				this.msgSubIDField = value;
				this.RaisePropertyChanged("MsgSubID");
			}
		}

		[XmlElement(Order = 14)]
		public string IPAddress
		{
			get
			{
				return this.iPAddressField;
			}
			set
			{
				this.iPAddressField = value;
				this.RaisePropertyChanged("IPAddress");
			}
		}

		[XmlElement(Order = 15)]
		public string ShipToStore
		{
			get
			{
				return this.shipToStoreField;
			}
			set
			{
				this.shipToStoreField = value;
				this.RaisePropertyChanged("ShipToStore");
			}
		}
	}
}
