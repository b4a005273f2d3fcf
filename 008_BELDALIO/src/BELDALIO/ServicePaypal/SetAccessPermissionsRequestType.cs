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
	public class SetAccessPermissionsRequestType : AbstractRequestType
	{
		private SetAccessPermissionsRequestDetailsType setAccessPermissionsRequestDetailsField;

		[XmlElement(Namespace = "urn:ebay:apis:eBLBaseComponents", Order = 0)]
		public SetAccessPermissionsRequestDetailsType SetAccessPermissionsRequestDetails
		{
			get
			{
				return this.setAccessPermissionsRequestDetailsField;
			}
			set
			{
				this.setAccessPermissionsRequestDetailsField = value;
				this.RaisePropertyChanged("SetAccessPermissionsRequestDetails");
			}
		}
	}
}
