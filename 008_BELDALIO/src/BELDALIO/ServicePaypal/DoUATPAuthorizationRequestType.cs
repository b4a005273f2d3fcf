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
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[DesignerCategory("code")]
	[Serializable]
	public class DoUATPAuthorizationRequestType : AbstractRequestType
	{
		private UATPDetailsType uATPDetailsField;

		private TransactionEntityType transactionEntityField;

		private bool transactionEntityFieldSpecified;

		private BasicAmountType amountField;

		private string invoiceIDField;

		private string msgSubIDField;

		[XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 0)]
		public UATPDetailsType UATPDetails
		{
			get
			{
				return this.uATPDetailsField;
			}
			set
			{
				this.uATPDetailsField = value;
				this.RaisePropertyChanged("UATPDetails");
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

		[XmlElement(Order = 3)]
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

		[XmlElement(Order = 4)]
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
	}
}
