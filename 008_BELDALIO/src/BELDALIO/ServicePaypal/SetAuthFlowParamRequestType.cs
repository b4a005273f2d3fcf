using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;

namespace BELDALIO.ServicePaypal
{
	[XmlType(Namespace = "urn:ebay:api:PayPalAPI")]
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[DesignerCategory("code")]
	[DebuggerStepThrough]
	[Serializable]
	public class SetAuthFlowParamRequestType : AbstractRequestType
	{
		private SetAuthFlowParamRequestDetailsType setAuthFlowParamRequestDetailsField;

		[XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 0)]
		public SetAuthFlowParamRequestDetailsType SetAuthFlowParamRequestDetails
		{
			get
			{
				return this.setAuthFlowParamRequestDetailsField;
			}
			set
			{
				this.setAuthFlowParamRequestDetailsField = value;
				this.RaisePropertyChanged("SetAuthFlowParamRequestDetails");
			}
		}
	}
}
