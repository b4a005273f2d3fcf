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
	public class DoCancelRequestType : AbstractRequestType
	{
		private string cancelMsgSubIDField;

		private APIType aPITypeField;

		private string msgSubIDField;

		[XmlElement(Order = 0)]
		public string CancelMsgSubID
		{
			get
			{
				return this.cancelMsgSubIDField;
			}
			set
			{
				this.cancelMsgSubIDField = value;
				this.RaisePropertyChanged("CancelMsgSubID");
			}
		}

		[XmlElement(Order = 1)]
		public APIType APIType
		{
			get
			{
				return this.aPITypeField;
			}
			set
			{
				this.aPITypeField = value;
				this.RaisePropertyChanged("APIType");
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
