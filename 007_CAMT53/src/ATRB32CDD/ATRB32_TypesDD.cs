using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace ATRB32CDD {

	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:008:001:01:austrian:002")]
	public enum AddressType2Code {
		
		/// <remarks/>
		ADDR,
		
		/// <remarks/>
		PBOX,
		
		/// <remarks/>
		HOME,
		
		/// <remarks/>
		BIZZ,
		
		/// <remarks/>
		MLTO,
		
		/// <remarks/>
		DLVY,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:008:001:01:austrian:002")]
	public enum CashAccountType4Code {
		
		/// <remarks/>
		CASH,
		
		/// <remarks/>
		CHAR,
		
		/// <remarks/>
		COMM,
		
		/// <remarks/>
		TAXE,
		
		/// <remarks/>
		CISH,
		
		/// <remarks/>
		TRAS,
		
		/// <remarks/>
		SACC,
		
		/// <remarks/>
		CACC,
		
		/// <remarks/>
		SVGS,
		
		/// <remarks/>
		ONDP,
		
		/// <remarks/>
		MGLD,
		
		/// <remarks/>
		NREX,
		
		/// <remarks/>
		MOMA,
		
		/// <remarks/>
		LOAN,
		
		/// <remarks/>
		SLRY,
		
		/// <remarks/>
		ODFT,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:008:001:01:austrian:002")]
	public enum ChargeBearerType1Code {
		
		/// <remarks/>
		SLEV,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:008:001:01:austrian:002")]
	public enum DocumentType3Code {
		
		/// <remarks/>
		SCOR,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:008:001:01:austrian:002")]
	public enum Grouping1Code {
		
		/// <remarks/>
		MIXD,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:008:001:01:austrian:002", IncludeInSchema=false)]
	public enum ItemChoiceType {
		
		/// <remarks/>
		BEI,
		
		/// <remarks/>
		BIC,
		
		/// <remarks/>
		BkPtyId,
		
		/// <remarks/>
		DUNS,
		
		/// <remarks/>
		EANGLN,
		
		/// <remarks/>
		IBEI,
		
		/// <remarks/>
		PrtryId,
		
		/// <remarks/>
		TaxIdNb,
		
		/// <remarks/>
		USCHU,
	}
}
