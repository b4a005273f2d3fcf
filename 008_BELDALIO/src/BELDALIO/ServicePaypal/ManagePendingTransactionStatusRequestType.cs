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
	public class ManagePendingTransactionStatusRequestType : AbstractRequestType
	{
		private string transactionIDField;

		private FMFPendingTransactionActionType actionField;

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
		public FMFPendingTransactionActionType Action
		{
			get
			{
				return this.actionField;
			}
			set
			{
				this.actionField = value;
				this.RaisePropertyChanged("Action");
			}
		}
	}
}
