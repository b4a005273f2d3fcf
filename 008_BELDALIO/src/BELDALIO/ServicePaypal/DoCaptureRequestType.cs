using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;

namespace BELDALIO.ServicePaypal
{
	[DesignerCategory("code")]
	[XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
	[DebuggerStepThrough]
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	public class DoCaptureRequestType : AbstractRequestType
	{
		private string authorizationIDField;

		private BasicAmountType amountField;

		private CompleteCodeType completeTypeField;

		private string noteField;

		private string invoiceIDField;

		private EnhancedDataType enhancedDataField;

		private string descriptorField;

		private MerchantStoreDetailsType merchantStoreDetailsField;

		private string msgSubIDField;

		private TupleType[] merchantDataField;

		[XmlElement(Order = 0)]
		public string AuthorizationID
		{
			get
			{
				return this.authorizationIDField;
			}
			set
			{
				this.authorizationIDField = value;
				this.RaisePropertyChanged("AuthorizationID");
			}
		}

		[XmlElement(Order = 1)]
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

		[XmlElement(Order = 2)]
		public CompleteCodeType CompleteType
		{
			get
			{
				return this.completeTypeField;
			}
			set
			{
				this.completeTypeField = value;
				this.RaisePropertyChanged("CompleteType");
			}
		}

		[XmlElement(Order = 3)]
		public string Note
		{
			get
			{
				return this.noteField;
			}
			set
			{
				this.noteField = value;
				this.RaisePropertyChanged("Note");
			}
		}

		[XmlElement(Order = 4)]
		public string InvoiceID
		{
			get
			{
				return this.invoiceIDField;
			}
			set
			{
				this.invoiceIDField = value;
				this.RaisePropertyChanged("InvoiceID");
			}
		}

		[XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 5)]
		public EnhancedDataType EnhancedData
		{
			get
			{
				return this.enhancedDataField;
			}
			set
			{
				this.enhancedDataField = value;
				this.RaisePropertyChanged("EnhancedData");
			}
		}

		[XmlElement(Order = 6)]
		public string Descriptor
		{
			get
			{
				return this.descriptorField;
			}
			set
			{
				this.descriptorField = value;
				this.RaisePropertyChanged("Descriptor");
			}
		}

		[XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 7)]
		public MerchantStoreDetailsType MerchantStoreDetails
		{
			get
			{
				return this.merchantStoreDetailsField;
			}
			set
			{
				this.merchantStoreDetailsField = value;
				this.RaisePropertyChanged("MerchantStoreDetails");
			}
		}

		[XmlElement(Order = 8)]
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

		[XmlArray(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 9)]
		[XmlArrayItem("MerchantDataTuple", IsNullable = false)]
		public TupleType[] MerchantData
		{
			get
			{
				return this.merchantDataField;
			}
			set
			{
				this.merchantDataField = value;
				this.RaisePropertyChanged("MerchantData");
			}
		}
	}
}
