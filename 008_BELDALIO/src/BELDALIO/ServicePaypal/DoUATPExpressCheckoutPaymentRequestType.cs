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
	public class DoUATPExpressCheckoutPaymentRequestType : DoExpressCheckoutPaymentRequestType
	{
	}
}
