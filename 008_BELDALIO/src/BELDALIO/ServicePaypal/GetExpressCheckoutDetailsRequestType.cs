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
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[DesignerCategory("code")]
	[Serializable]
	public class GetExpressCheckoutDetailsRequestType : AbstractRequestType
	{
		private string tokenField;

		[XmlElement(Order = 0)]
		public string Token
		{
			get
			{
				return this.tokenField;
			}
			set
			{
				this.tokenField = value;
				this.RaisePropertyChanged("Token");
			}
		}
	}
}
