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
	public class ExecuteCheckoutOperationsRequestType : AbstractRequestType
	{
		private ExecuteCheckoutOperationsRequestDetailsType executeCheckoutOperationsRequestDetailsField;

		[XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 0)]
		public ExecuteCheckoutOperationsRequestDetailsType ExecuteCheckoutOperationsRequestDetails
		{
			get
			{
				return this.executeCheckoutOperationsRequestDetailsField;
			}
			set
			{
				this.executeCheckoutOperationsRequestDetailsField = value;
				this.RaisePropertyChanged("ExecuteCheckoutOperationsRequestDetails");
			}
		}
	}
}
