using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace ATRB32CCT {

	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	[XmlInclude(typeof(RB32_Single_PaymentTypeInformation1))]
	[XmlInclude(typeof(RB32_Batch_PaymentTypeInformation1))]
	public partial class PaymentTypeInformation1 {
		
		private Priority2Code instrPrtyField;
		
		private bool instrPrtyFieldSpecified;
		
		private object itemField;
		
		private PaymentCategoryPurpose1Code ctgyPurpField;
		
		private bool ctgyPurpFieldSpecified;
		
		/// <remarks/>
		public Priority2Code InstrPrty {
			get {
				return this.instrPrtyField;
			}
			set {
				this.instrPrtyField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool InstrPrtySpecified {
			get {
				return this.instrPrtyFieldSpecified;
			}
			set {
				this.instrPrtyFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("ClrChanl", typeof(ClearingChannel2Code))]
		[XmlElementAttribute("SvcLvl", typeof(ServiceLevel2Choice))]
		public object Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
		
		/// <remarks/>
		public PaymentCategoryPurpose1Code CtgyPurp {
			get {
				return this.ctgyPurpField;
			}
			set {
				this.ctgyPurpField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool CtgyPurpSpecified {
			get {
				return this.ctgyPurpFieldSpecified;
			}
			set {
				this.ctgyPurpFieldSpecified = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class ServiceLevel2Choice {
		private ServiceLevel1Code itemField;
		
		/// <remarks/>
		[XmlElementAttribute("Cd")]
		public ServiceLevel1Code Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class RB32_Batch_PaymentTypeInformation1 : PaymentTypeInformation1 {
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	[XmlInclude(typeof(RB32_CashAccount7))]
	[XmlInclude(typeof(RB32_Dbtr_CashAccount7))]
	public partial class CashAccount7 {
		private AccountIdentification3Choice idField;
		
		private CashAccountType2 tpField;
		
		private string ccyField;
		
		private string nmField;
		
		/// <remarks/>
		public AccountIdentification3Choice Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		/// <remarks/>
		public CashAccountType2 Tp {
			get {
				return this.tpField;
			}
			set {
				this.tpField = value;
			}
		}
		
		/// <remarks/>
		public string Ccy {
			get {
				return this.ccyField;
			}
			set {
				this.ccyField = value;
			}
		}
		
		/// <remarks/>
		public string Nm {
			get {
				return this.nmField;
			}
			set {
				this.nmField = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	[XmlInclude(typeof(RB32_AccountIdentification3Choice))]
	public partial class AccountIdentification3Choice {
		
		private object itemField;
		
		private ItemChoiceType2 itemElementNameField;
		
		/// <remarks/>
		[XmlElementAttribute("BBAN", typeof(string))]
		[XmlElementAttribute("IBAN", typeof(string))]
		[XmlElementAttribute("PrtryAcct", typeof(SimpleIdentificationInformation2))]
		[XmlElementAttribute("UPIC", typeof(string))]
		[XmlChoiceIdentifierAttribute("ItemElementName")]
		public object Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public ItemChoiceType2 ItemElementName {
			get {
				return this.itemElementNameField;
			}
			set {
				this.itemElementNameField = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class SimpleIdentificationInformation2 {
		private string idField;
		
		/// <remarks/>
		public string Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class CashAccountType2 {
		
		private object itemField;
		
		/// <remarks/>
		[XmlElementAttribute("Cd", typeof(CashAccountType4Code))]
		[XmlElementAttribute("Prtry", typeof(string))]
		public object Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class RB32_AccountIdentification3Choice : AccountIdentification3Choice {
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class RB32_CashAccount7 : CashAccount7 {
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class BranchAndFinancialInstitutionIdentification3 {
		private FinancialInstitutionIdentification5Choice finInstnIdField;
		
		/// <remarks/>
		public FinancialInstitutionIdentification5Choice FinInstnId {
			get {
				return this.finInstnIdField;
			}
			set {
				this.finInstnIdField = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class FinancialInstitutionIdentification5Choice {
		
		private string itemField;
		
		/// <remarks/>
		[XmlElementAttribute("BIC")]
		public string Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class AT_PostalAddress1 : PostalAddress1 {
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class Party2Choice {
		
		private object itemField;
		
		/// <remarks/>
		[XmlElementAttribute("OrgId", typeof(RB32_OrganisationIdentification2))]
		[XmlElementAttribute("PrvtId", typeof(PersonIdentification3))]
		public object Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class RB32_OrganisationIdentification2 {
		
		private object itemField;
		
		private ItemChoiceType itemElementNameField;
		
		/// <remarks/>
		[XmlElementAttribute("BEI", typeof(string))]
		[XmlElementAttribute("BIC", typeof(string))]
		[XmlElementAttribute("BkPtyId", typeof(string))]
		[XmlElementAttribute("DUNS", typeof(string))]
		[XmlElementAttribute("EANGLN", typeof(string))]
		[XmlElementAttribute("IBEI", typeof(string))]
		[XmlElementAttribute("PrtryId", typeof(GenericIdentification3))]
		[XmlElementAttribute("TaxIdNb", typeof(string))]
		[XmlElementAttribute("USCHU", typeof(string))]
		[XmlChoiceIdentifierAttribute("ItemElementName")]
		public object Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public ItemChoiceType ItemElementName {
			get {
				return this.itemElementNameField;
			}
			set {
				this.itemElementNameField = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class GenericIdentification3 {
		
		private string idField;
		
		private string issrField;
		
		/// <remarks/>
		public string Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		/// <remarks/>
		public string Issr {
			get {
				return this.issrField;
			}
			set {
				this.issrField = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class PersonIdentification3 {
		
		private object itemField;
		
		private ItemChoiceType1 itemElementNameField;
		
		private string issrField;
		
		/// <remarks/>
		[XmlElementAttribute("AlnRegnNb", typeof(string))]
		[XmlElementAttribute("CstmrNb", typeof(string))]
		[XmlElementAttribute("DrvrsLicNb", typeof(string))]
		[XmlElementAttribute("DtAndPlcOfBirth", typeof(DateAndPlaceOfBirth))]
		[XmlElementAttribute("IdntyCardNb", typeof(string))]
		[XmlElementAttribute("MplyrIdNb", typeof(string))]
		[XmlElementAttribute("OthrId", typeof(GenericIdentification4))]
		[XmlElementAttribute("PsptNb", typeof(string))]
		[XmlElementAttribute("SclSctyNb", typeof(string))]
		[XmlElementAttribute("TaxIdNb", typeof(string))]
		[XmlChoiceIdentifierAttribute("ItemElementName")]
		public object Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public ItemChoiceType1 ItemElementName {
			get {
				return this.itemElementNameField;
			}
			set {
				this.itemElementNameField = value;
			}
		}
		
		/// <remarks/>
		public string Issr {
			get {
				return this.issrField;
			}
			set {
				this.issrField = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class GenericIdentification4 {
		
		private string idField;
		
		private string idTpField;
		
		/// <remarks/>
		public string Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		/// <remarks/>
		public string IdTp {
			get {
				return this.idTpField;
			}
			set {
				this.idTpField = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class DateAndPlaceOfBirth {
		private System.DateTime birthDtField;
		
		private string prvcOfBirthField;
		
		private string cityOfBirthField;
		
		private string ctryOfBirthField;
		
		/// <remarks/>
		[XmlElementAttribute(DataType="date")]
		public System.DateTime BirthDt {
			get {
				return this.birthDtField;
			}
			set {
				this.birthDtField = value;
			}
		}
		
		/// <remarks/>
		public string PrvcOfBirth {
			get {
				return this.prvcOfBirthField;
			}
			set {
				this.prvcOfBirthField = value;
			}
		}
		
		/// <remarks/>
		public string CityOfBirth {
			get {
				return this.cityOfBirthField;
			}
			set {
				this.cityOfBirthField = value;
			}
		}
		
		/// <remarks/>
		public string CtryOfBirth {
			get {
				return this.ctryOfBirthField;
			}
			set {
				this.ctryOfBirthField = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class RB32_PostalAddress1 : PostalAddress1 {
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class PaymentInstructionInformation1 {
		private string pmtInfIdField;
		
		private PaymentMethod3Code pmtMtdField;
		
		private RB32_Batch_PaymentTypeInformation1 pmtTpInfField;
		
		private System.DateTime reqdExctnDtField;
		
		private RB32_Dbtr_PartyIdentification8 dbtrField;
		
		private RB32_Dbtr_CashAccount7 dbtrAcctField;
		
		private BranchAndFinancialInstitutionIdentification3 dbtrAgtField;
		
		private RB32_Dbtr_Ultimate_PartyIdentification8 ultmtDbtrField;
		
		private ChargeBearerType1Code chrgBrField;
		
		private bool chrgBrFieldSpecified;
		
		private CreditTransferTransactionInformation1[] cdtTrfTxInfField;
		
		/// <remarks/>
		public string PmtInfId {
			get {
				return this.pmtInfIdField;
			}
			set {
				this.pmtInfIdField = value;
			}
		}
		
		/// <remarks/>
		public PaymentMethod3Code PmtMtd {
			get {
				return this.pmtMtdField;
			}
			set {
				this.pmtMtdField = value;
			}
		}
		
		/// <remarks/>
		public RB32_Batch_PaymentTypeInformation1 PmtTpInf {
			get {
				return this.pmtTpInfField;
			}
			set {
				this.pmtTpInfField = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute(DataType="date")]
		public System.DateTime ReqdExctnDt {
			get {
				return this.reqdExctnDtField;
			}
			set {
				this.reqdExctnDtField = value;
			}
		}
		
		/// <remarks/>
		public RB32_Dbtr_PartyIdentification8 Dbtr {
			get {
				return this.dbtrField;
			}
			set {
				this.dbtrField = value;
			}
		}
		
		/// <remarks/>
		public RB32_Dbtr_CashAccount7 DbtrAcct {
			get {
				return this.dbtrAcctField;
			}
			set {
				this.dbtrAcctField = value;
			}
		}
		
		/// <remarks/>
		public BranchAndFinancialInstitutionIdentification3 DbtrAgt {
			get {
				return this.dbtrAgtField;
			}
			set {
				this.dbtrAgtField = value;
			}
		}
		
		/// <remarks/>
		public RB32_Dbtr_Ultimate_PartyIdentification8 UltmtDbtr {
			get {
				return this.ultmtDbtrField;
			}
			set {
				this.ultmtDbtrField = value;
			}
		}
		
		/// <remarks/>
		public ChargeBearerType1Code ChrgBr {
			get {
				return this.chrgBrField;
			}
			set {
				this.chrgBrField = value;
			}
		}
		
		/// <remarks/>
		[XmlIgnore()]
		public bool ChrgBrSpecified {
			get {
				return this.chrgBrFieldSpecified;
			}
			set {
				this.chrgBrFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[XmlElementAttribute("CdtTrfTxInf")]
		public CreditTransferTransactionInformation1[] CdtTrfTxInf {
			get {
				return this.cdtTrfTxInfField;
			}
			set {
				this.cdtTrfTxInfField = value;
			}
		}
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class RB32_Dbtr_PartyIdentification8 : PartyIdentification8 {
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class RB32_Dbtr_CashAccount7 : CashAccount7 {
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class RB32_Dbtr_Ultimate_PartyIdentification8 : PartyIdentification8 {
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class RB32_Cdtr_PartyIdentification8 : PartyIdentification8 {
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[DebuggerStepThrough()]
	[DesignerCategory("code")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public partial class RB32_Cdtr_Ultimate_PartyIdentification8 : PartyIdentification8 {
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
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
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public enum RB32_CurrencyCode {
		
		/// <remarks/>
		EUR,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public enum ServiceLevel1Code {
		
		/// <remarks/>
		SEPA,
		
		/// <remarks/>
		SDVA,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public enum DocumentType3Code {
		
		/// <remarks/>
		SCOR,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public enum Grouping1Code {
		
		/// <remarks/>
		MIXD,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002", IncludeInSchema=false)]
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
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public enum PaymentCategoryPurpose1Code {
		
		/// <remarks/>
		CORT,
		
		/// <remarks/>
		SALA,
		
		/// <remarks/>
		TREA,
		
		/// <remarks/>
		CASH,
		
		/// <remarks/>
		DIVI,
		
		/// <remarks/>
		GOVT,
		
		/// <remarks/>
		INTE,
		
		/// <remarks/>
		LOAN,
		
		/// <remarks/>
		PENS,
		
		/// <remarks/>
		SECU,
		
		/// <remarks/>
		SSBE,
		
		/// <remarks/>
		SUPP,
		
		/// <remarks/>
		TAXS,
		
		/// <remarks/>
		TRAD,
		
		/// <remarks/>
		VATX,
		
		/// <remarks/>
		HEDG,
		
		/// <remarks/>
		INTC,
		
		/// <remarks/>
		WHLD,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public enum Priority2Code {
		
		/// <remarks/>
		HIGH,
		
		/// <remarks/>
		NORM,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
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
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public enum ChargeBearerType1Code {
		
		/// <remarks/>
		SLEV,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public enum ClearingChannel2Code {
		
		/// <remarks/>
		RTGS,
		
		/// <remarks/>
		RTNS,
		
		/// <remarks/>
		MPNS,
		
		/// <remarks/>
		BOOK,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002", IncludeInSchema=false)]
	public enum ItemChoiceType2 {
		
		/// <remarks/>
		BBAN,
		
		/// <remarks/>
		IBAN,
		
		/// <remarks/>
		PrtryAcct,
		
		/// <remarks/>
		UPIC,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002", IncludeInSchema=false)]
	public enum ItemChoiceType1 {
		
		/// <remarks/>
		AlnRegnNb,
		
		/// <remarks/>
		CstmrNb,
		
		/// <remarks/>
		DrvrsLicNb,
		
		/// <remarks/>
		DtAndPlcOfBirth,
		
		/// <remarks/>
		IdntyCardNb,
		
		/// <remarks/>
		MplyrIdNb,
		
		/// <remarks/>
		OthrId,
		
		/// <remarks/>
		PsptNb,
		
		/// <remarks/>
		SclSctyNb,
		
		/// <remarks/>
		TaxIdNb,
	}
	
	/// <remarks/>
	[Serializable]
	[GeneratedCode("xsd", "4.0.30319.17929")]
	[XmlType(Namespace="APC:STUZZA:payments:ISO:pain:001:001:02:austrian:002")]
	public enum PaymentMethod3Code {
		
		/// <remarks/>
		TRF,
	}
}
