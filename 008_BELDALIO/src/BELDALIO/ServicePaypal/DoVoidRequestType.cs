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
	public class DoVoidRequestType : AbstractRequestType
	{
		private string authorizationIDField;

		private string noteField;

		private string msgSubIDField;

		[XmlElement(Order = 0)]
		public string AuthorizationID
		{
			get
			{
				return this.authorizationIDField;
			}
			set
			{
				this.authorizationIDField = value;
				this.RaisePropertyChanged("AuthorizationID");
			}
		}

		[XmlElement(Order = 1)]
		public string Note
		{
			get
			{
				return this.noteField;
			}
			set
			{
				this.noteField = value;
				this.RaisePropertyChanged("Note");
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
