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
	public class UpdateAccessPermissionsRequestType : AbstractRequestType
	{
		private string payerIDField;

		[XmlElement(Order = 0)]
		public string PayerID
		{
			get
			{
				return this.payerIDField;
			}
			set
			{
				this.payerIDField = value;
				this.RaisePropertyChanged("PayerID");
			}
		}
	}
}
