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
	[XmlInclude(typeof(DoUATPExpressCheckoutPaymentRequestType))]
	[GeneratedCode("System.Xml", "4.8.9032.0")]
	[Serializable]
	public class DoExpressCheckoutPaymentRequestType : AbstractRequestType
	{
		private DoExpressCheckoutPaymentRequestDetailsType doExpressCheckoutPaymentRequestDetailsField;

		private int returnFMFDetailsField;

		private bool returnFMFDetailsFieldSpecified;

		[XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 0)]
		public DoExpressCheckoutPaymentRequestDetailsType DoExpressCheckoutPaymentRequestDetails
		{
			get
			{
				return this.doExpressCheckoutPaymentRequestDetailsField;
			}
			set
			{
				this.doExpressCheckoutPaymentRequestDetailsField = value;
				this.RaisePropertyChanged("DoExpressCheckoutPaymentRequestDetails");
			}
		}

		[XmlElement(Order = 1)]
		public int ReturnFMFDetails
		{
			get
			{
				return this.returnFMFDetailsField;
			}
			set
			{
				this.returnFMFDetailsField = value;
				this.RaisePropertyChanged("ReturnFMFDetails");
			}
		}

		[XmlIgnore]
		public bool ReturnFMFDetailsSpecified
		{
			get
			{
				return this.returnFMFDetailsFieldSpecified;
			}
			set
			{
				this.returnFMFDetailsFieldSpecified = value;
				this.RaisePropertyChanged("ReturnFMFDetailsSpecified");
			}
		}
	}
}
