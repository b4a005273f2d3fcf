using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;

namespace BELDALIO.ServicePaypal
{
	[XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	public class UpdateAuthorizationRequestType : AbstractRequestType
	{
		private string transactionIDField;

		private AddressType shipToAddressField;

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

		[XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 1)]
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

		[XmlElement(Order = 2)]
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

		[XmlElement(Order = 3)]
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
