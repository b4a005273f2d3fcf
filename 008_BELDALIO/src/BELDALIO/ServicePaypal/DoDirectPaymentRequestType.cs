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
	public class DoDirectPaymentRequestType : AbstractRequestType
	{
		private DoDirectPaymentRequestDetailsType doDirectPaymentRequestDetailsField;

		private int returnFMFDetailsField;

		private bool returnFMFDetailsFieldSpecified;

		[XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 0)]
		public DoDirectPaymentRequestDetailsType DoDirectPaymentRequestDetails
		{
			get
			{
				return this.doDirectPaymentRequestDetailsField;
			}
			set
			{
				this.doDirectPaymentRequestDetailsField = value;
				this.RaisePropertyChanged("DoDirectPaymentRequestDetails");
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
