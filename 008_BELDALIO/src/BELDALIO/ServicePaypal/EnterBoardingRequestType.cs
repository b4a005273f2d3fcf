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
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[DebuggerStepThrough]
	[Serializable]
	public class EnterBoardingRequestType : AbstractRequestType
	{
		private EnterBoardingRequestDetailsType enterBoardingRequestDetailsField;

		[XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 0)]
		public EnterBoardingRequestDetailsType EnterBoardingRequestDetails
		{
			get
			{
				return this.enterBoardingRequestDetailsField;
			}
			set
			{
				this.enterBoardingRequestDetailsField = value;
				this.RaisePropertyChanged("EnterBoardingRequestDetails");
			}
		}
	}
}
