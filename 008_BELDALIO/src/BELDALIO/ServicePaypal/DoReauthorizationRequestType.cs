using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;

namespace BELDALIO.ServicePaypal
{
	[DebuggerStepThrough]
	[XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	public class DoReauthorizationRequestType : AbstractRequestType
	{
		private string authorizationIDField;

		private BasicAmountType amountField;

		private string msgSubIDField;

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
