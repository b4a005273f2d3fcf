namespace CAMT52 {
    using System.Xml.Serialization;

    /// <summary>
    /// Root element of a camt.052.001.08 bank-to-customer account report.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("Document", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.Xml.Serialization.XmlRootAttribute("Document", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class Document {
        
        private BankToCustomerAccountReportV08 bkToCstmrAcctRptField;

        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("BkToCstmrAcctRpt")]
        public BankToCustomerAccountReportV08 BkToCstmrAcctRpt {
            get {
                return this.bkToCstmrAcctRptField;
            }
            set {
                this.bkToCstmrAcctRptField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("AddressType3Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddressType3Choice {
        
        private AddressType2Code cdField;
        
        private bool cdFieldSpecified;
        
        private GenericIdentification30 prtryField;
        
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public AddressType2Code Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CdSpecified {
            get {
                return this.cdFieldSpecified;
            }
            set {
                this.cdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public GenericIdentification30 Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("BranchAndFinancialInstitutionIdentification6", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BranchAndFinancialInstitutionIdentification6 {
        
        private FinancialInstitutionIdentification18 finInstnIdField;
        
        private BranchData3 brnchIdField;
        
        [System.Xml.Serialization.XmlElementAttribute("FinInstnId")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public FinancialInstitutionIdentification18 FinInstnId {
            get {
                return this.finInstnIdField;
            }
            set {
                this.finInstnIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BrnchId")]
        public BranchData3 BrnchId {
            get {
                return this.brnchIdField;
            }
            set {
                this.brnchIdField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ClearingSystemIdentification2Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ClearingSystemIdentification2Choice {
        
        private string cdField;
        
        private string prtryField;
        
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(5)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ClearingSystemMemberIdentification2", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ClearingSystemMemberIdentification2 {
        
        private ClearingSystemIdentification2Choice clrSysIdField;
        
        private string mmbIdField;
        
        [System.Xml.Serialization.XmlElementAttribute("ClrSysId")]
        public ClearingSystemIdentification2Choice ClrSysId {
            get {
                return this.clrSysIdField;
            }
            set {
                this.clrSysIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MmbId")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string MmbId {
            get {
                return this.mmbIdField;
            }
            set {
                this.mmbIdField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Contact4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Contact4 {
        
        private NamePrefix2Code nmPrfxField;
        
        private bool nmPrfxFieldSpecified;
        
        private string nmField;
        
        private string phneNbField;
        
        private string mobNbField;
        
        private string faxNbField;
        
        private string emailAdrField;
        
        private string emailPurpField;
        
        private string jobTitlField;
        
        private string rspnsbltyField;
        
        private string deptField;

        private System.Collections.ObjectModel.Collection<OtherContact1> othrField;

        private PreferredContactMethod1Code prefrdMtdField;
        
        private bool prefrdMtdFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("NmPrfx")]
        public NamePrefix2Code NmPrfx {
            get {
                return this.nmPrfxField;
            }
            set {
                this.nmPrfxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NmPrfxSpecified {
            get {
                return this.nmPrfxFieldSpecified;
            }
            set {
                this.nmPrfxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Nm")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PhneNb")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\+[0-9]{1,3}-[0-9()+\\-]{1,30}")]
        public string PhneNb {
            get {
                return this.phneNbField;
            }
            set {
                this.phneNbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MobNb")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\+[0-9]{1,3}-[0-9()+\\-]{1,30}")]
        public string MobNb {
            get {
                return this.mobNbField;
            }
            set {
                this.mobNbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FaxNb")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("\\+[0-9]{1,3}-[0-9()+\\-]{1,30}")]
        public string FaxNb {
            get {
                return this.faxNbField;
            }
            set {
                this.faxNbField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EmailAdr")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2048)]
        public string EmailAdr {
            get {
                return this.emailAdrField;
            }
            set {
                this.emailAdrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EmailPurp")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string EmailPurp {
            get {
                return this.emailPurpField;
            }
            set {
                this.emailPurpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("JobTitl")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string JobTitl {
            get {
                return this.jobTitlField;
            }
            set {
                this.jobTitlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Rspnsblty")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Rspnsblty {
            get {
                return this.rspnsbltyField;
            }
            set {
                this.rspnsbltyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Dept")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        public string Dept {
            get {
                return this.deptField;
            }
            set {
                this.deptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Othr")]
        public System.Collections.ObjectModel.Collection<OtherContact1> Othr {
            get {
                return this.othrField;
            }
            private set {
                this.othrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OthrSpecified {
            get {
                return (this.Othr.Count != 0);
            }
        }

        public Contact4() {
            this.othrField = new System.Collections.ObjectModel.Collection<OtherContact1>();
        }

        [System.Xml.Serialization.XmlElementAttribute("PrefrdMtd")]
        public PreferredContactMethod1Code PrefrdMtd {
            get {
                return this.prefrdMtdField;
            }
            set {
                this.prefrdMtdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrefrdMtdSpecified {
            get {
                return this.prefrdMtdFieldSpecified;
            }
            set {
                this.prefrdMtdFieldSpecified = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("DateAndPlaceOfBirth1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DateAndPlaceOfBirth1 {
        
        private System.DateTime birthDtField;
        
        private string prvcOfBirthField;
        
        private string cityOfBirthField;
        
        private string ctryOfBirthField;
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("BirthDt", DataType="date")]
        public System.DateTime BirthDt {
            get {
                return this.birthDtField;
            }
            set {
                this.birthDtField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("PrvcOfBirth")]
        public string PrvcOfBirth {
            get {
                return this.prvcOfBirthField;
            }
            set {
                this.prvcOfBirthField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("CityOfBirth")]
        public string CityOfBirth {
            get {
                return this.cityOfBirthField;
            }
            set {
                this.cityOfBirthField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{2,2}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("CtryOfBirth")]
        public string CtryOfBirth {
            get {
                return this.ctryOfBirthField;
            }
            set {
                this.ctryOfBirthField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("FinancialIdentificationSchemeName1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FinancialIdentificationSchemeName1Choice {
        
        private string cdField;
        
        private string prtryField;
        
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("FinancialInstitutionIdentification18", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FinancialInstitutionIdentification18 {
        
        private string bicfiField;
        
        private ClearingSystemMemberIdentification2 clrSysMmbIdField;
        
        private string leiField;
        
        private string nmField;
        
        private PostalAddress24 pstlAdrField;
        
        private GenericFinancialIdentification1 othrField;
        
        [System.Xml.Serialization.XmlElementAttribute("BICFI")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]{4,4}[A-Z]{2,2}[A-Z0-9]{2,2}([A-Z0-9]{3,3}){0,1}")]
        public string Bicfi {
            get {
                return this.bicfiField;
            }
            set {
                this.bicfiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ClrSysMmbId")]
        public ClearingSystemMemberIdentification2 ClrSysMmbId {
            get {
                return this.clrSysMmbIdField;
            }
            set {
                this.clrSysMmbIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LEI")]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]{18,18}[0-9]{2,2}")]
        public string Lei {
            get {
                return this.leiField;
            }
            set {
                this.leiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Nm")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PstlAdr")]
        public PostalAddress24 PstlAdr {
            get {
                return this.pstlAdrField;
            }
            set {
                this.pstlAdrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Othr")]
        public GenericFinancialIdentification1 Othr {
            get {
                return this.othrField;
            }
            set {
                this.othrField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericFinancialIdentification1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GenericFinancialIdentification1 {
        
        private string idField;
        
        private FinancialIdentificationSchemeName1Choice schmeNmField;
        
        private string issrField;
        
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SchmeNm")]
        public FinancialIdentificationSchemeName1Choice SchmeNm {
            get {
                return this.schmeNmField;
            }
            set {
                this.schmeNmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Issr {
            get {
                return this.issrField;
            }
            set {
                this.issrField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericIdentification30", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GenericIdentification30 {
        
        private string idField;
        
        private string issrField;
        
        private string schmeNmField;
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[a-zA-Z0-9]{4}")]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        public string Issr {
            get {
                return this.issrField;
            }
            set {
                this.issrField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("SchmeNm")]
        public string SchmeNm {
            get {
                return this.schmeNmField;
            }
            set {
                this.schmeNmField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericOrganisationIdentification1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GenericOrganisationIdentification1 {
        
        private string idField;
        
        private OrganisationIdentificationSchemeName1Choice schmeNmField;
        
        private string issrField;
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SchmeNm")]
        public OrganisationIdentificationSchemeName1Choice SchmeNm {
            get {
                return this.schmeNmField;
            }
            set {
                this.schmeNmField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        public string Issr {
            get {
                return this.issrField;
            }
            set {
                this.issrField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("GenericPersonIdentification1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GenericPersonIdentification1 {
        
        private string idField;
        
        private PersonIdentificationSchemeName1Choice schmeNmField;
        
        private string issrField;
        
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SchmeNm")]
        public PersonIdentificationSchemeName1Choice SchmeNm {
            get {
                return this.schmeNmField;
            }
            set {
                this.schmeNmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Issr")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Issr {
            get {
                return this.issrField;
            }
            set {
                this.issrField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OrganisationIdentification29", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OrganisationIdentification29 {
        
        private string anyBicField;
        
        private string leiField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<GenericOrganisationIdentification1> othrField;

        public OrganisationIdentification29() {
            this.othrField = new System.Collections.ObjectModel.Collection<GenericOrganisationIdentification1>();
        }

        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]{4,4}[A-Z]{2,2}[A-Z0-9]{2,2}([A-Z0-9]{3,3}){0,1}")]
        [System.Xml.Serialization.XmlElementAttribute("AnyBIC")]
        public string AnyBic {
            get {
                return this.anyBicField;
            }
            set {
                this.anyBicField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z0-9]{18,18}[0-9]{2,2}")]
        [System.Xml.Serialization.XmlElementAttribute("LEI")]
        public string Lei {
            get {
                return this.leiField;
            }
            set {
                this.leiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Othr")]
        public System.Collections.ObjectModel.Collection<GenericOrganisationIdentification1> Othr {
            get {
                return this.othrField;
            }
            private set {
                this.othrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OthrSpecified {
            get {
                return this.Othr.Count != 0;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OrganisationIdentificationSchemeName1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OrganisationIdentificationSchemeName1Choice {
        
        private string cdField;
        
        private string prtryField;
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("OtherContact1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OtherContact1 {
        
        private string chanlTpField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("ChanlTp")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        public string ChanlTp {
            get {
                return this.chanlTpField;
            }
            set {
                this.chanlTpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(128)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Party38Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Party38Choice {
        
        private OrganisationIdentification29 orgIdField;
        
        private PersonIdentification13 prvtIdField;
        
        [System.Xml.Serialization.XmlElementAttribute("OrgId")]
        public OrganisationIdentification29 OrgId {
            get {
                return this.orgIdField;
            }
            set {
                this.orgIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PrvtId")]
        public PersonIdentification13 PrvtId {
            get {
                return this.prvtIdField;
            }
            set {
                this.prvtIdField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("PartyIdentification135", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PartyIdentification135 {
        
        private string nmField;

        private PostalAddress24 pstlAdrField;

        private Party38Choice idField;

        private string ctryOfResField;
        
        private Contact4 ctctDtlsField;
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(140)]
        [System.Xml.Serialization.XmlElementAttribute("Nm")]
        public string Nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PstlAdr")]
        public PostalAddress24 PstlAdr {
            get {
                return this.pstlAdrField;
            }
            set {
                this.pstlAdrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public Party38Choice Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{2,2}")]
        [System.Xml.Serialization.XmlElementAttribute("CtryOfRes")]
        public string CtryOfRes {
            get {
                return this.ctryOfResField;
            }
            set {
                this.ctryOfResField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CtctDtls")]
        public Contact4 CtctDtls {
            get {
                return this.ctctDtlsField;
            }
            set {
                this.ctctDtlsField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("PersonIdentification13", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PersonIdentification13 {
        
        private DateAndPlaceOfBirth1 dtAndPlcOfBirthField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<GenericPersonIdentification1> othrField;

        public PersonIdentification13() {
            this.othrField = new System.Collections.ObjectModel.Collection<GenericPersonIdentification1>();
        }

        [System.Xml.Serialization.XmlElementAttribute("DtAndPlcOfBirth")]
        public DateAndPlaceOfBirth1 DtAndPlcOfBirth {
            get {
                return this.dtAndPlcOfBirthField;
            }
            set {
                this.dtAndPlcOfBirthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Othr")]
        public System.Collections.ObjectModel.Collection<GenericPersonIdentification1> Othr {
            get {
                return this.othrField;
            }
            private set {
                this.othrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OthrSpecified {
            get {
                return this.Othr.Count != 0;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("PersonIdentificationSchemeName1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PersonIdentificationSchemeName1Choice {
        
        private string cdField;
        
        private string prtryField;
        
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("PostalAddress24", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PostalAddress24 {
        
        private AddressType3Choice adrTpField;
        
        private string deptField;
        
        private string subDeptField;
        
        private string strtNmField;
        
        private string bldgNbField;
        
        private string bldgNmField;
        
        private string flrField;
        
        private string pstBxField;
        
        private string roomField;
        
        private string pstCdField;
        
        private string twnNmField;
        
        private string twnLctnNmField;
        
        private string dstrctNmField;
        
        private string ctrySubDvsnField;
        
        private string ctryField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<string> adrLineField;

        public PostalAddress24() {
            this.adrLineField = new System.Collections.ObjectModel.Collection<string>();
        }

        [System.Xml.Serialization.XmlElementAttribute("AdrTp")]
        public AddressType3Choice AdrTp {
            get {
                return this.adrTpField;
            }
            set {
                this.adrTpField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("Dept")]
        public string Dept {
            get {
                return this.deptField;
            }
            set {
                this.deptField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("SubDept")]
        public string SubDept {
            get {
                return this.subDeptField;
            }
            set {
                this.subDeptField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("StrtNm")]
        public string StrtNm {
            get {
                return this.strtNmField;
            }
            set {
                this.strtNmField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(16)]
        [System.Xml.Serialization.XmlElementAttribute("BldgNb")]
        public string BldgNb {
            get {
                return this.bldgNbField;
            }
            set {
                this.bldgNbField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("BldgNm")]
        public string BldgNm {
            get {
                return this.bldgNmField;
            }
            set {
                this.bldgNmField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("Flr")]
        public string Flr {
            get {
                return this.flrField;
            }
            set {
                this.flrField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(16)]
        [System.Xml.Serialization.XmlElementAttribute("PstBx")]
        public string PstBx {
            get {
                return this.pstBxField;
            }
            set {
                this.pstBxField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("Room")]
        public string Room {
            get {
                return this.roomField;
            }
            set {
                this.roomField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(16)]
        [System.Xml.Serialization.XmlElementAttribute("PstCd")]
        public string PstCd {
            get {
                return this.pstCdField;
            }
            set {
                this.pstCdField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("TwnNm")]
        public string TwnNm {
            get {
                return this.twnNmField;
            }
            set {
                this.twnNmField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("TwnLctnNm")]
        public string TwnLctnNm {
            get {
                return this.twnLctnNmField;
            }
            set {
                this.twnLctnNmField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("DstrctNm")]
        public string DstrctNm {
            get {
                return this.dstrctNmField;
            }
            set {
                this.dstrctNmField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("CtrySubDvsn")]
        public string CtrySubDvsn {
            get {
                return this.ctrySubDvsnField;
            }
            set {
                this.ctrySubDvsnField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("[A-Z]{2,2}")]
        [System.Xml.Serialization.XmlElementAttribute("Ctry")]
        public string Ctry {
            get {
                return this.ctryField;
            }
            set {
                this.ctryField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(70)]
        [System.Xml.Serialization.XmlElementAttribute("AdrLine")]
        public System.Collections.ObjectModel.Collection<string> AdrLine {
            get {
                return this.adrLineField;
            }
            private set {
                this.adrLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdrLineSpecified {
            get {
                return this.AdrLine.Count != 0;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ProxyAccountIdentification1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProxyAccountIdentification1 {
        
        private ProxyAccountType1Choice tpField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute("Tp")]
        public ProxyAccountType1Choice Tp {
            get {
                return this.tpField;
            }
            set {
                this.tpField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(2048)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("Id")]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("ProxyAccountType1Choice", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProxyAccountType1Choice {
        
        private string cdField;
        
        private string prtryField;
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(4)]
        [System.Xml.Serialization.XmlElementAttribute("Cd")]
        public string Cd {
            get {
                return this.cdField;
            }
            set {
                this.cdField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("Prtry")]
        public string Prtry {
            get {
                return this.prtryField;
            }
            set {
                this.prtryField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("OriginalBusinessQuery1", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.052.001.08")]
    public class OriginalBusinessQuery1 {
        
        private string msgIdField;

        private string msgNmIdField;

        private System.DateTime creDtTmField;

        private bool creDtTmFieldSpecified;

        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("MsgId")]
        public string MsgId {
            get {
                return this.msgIdField;
            }
            set {
                this.msgIdField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.MinLengthAttribute(1)]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(35)]
        [System.Xml.Serialization.XmlElementAttribute("MsgNmId")]
        public string MsgNmId {
            get {
                return this.msgNmIdField;
            }
            set {
                this.msgNmIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CreDtTm", DataType="dateTime")]
        public System.DateTime CreDtTm {
            get {
                return this.creDtTmField;
            }
            set {
                this.creDtTmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreDtTmSpecified {
            get {
                return this.creDtTmFieldSpecified;
            }
            set {
                this.creDtTmFieldSpecified = value;
            }
        }
    }
}
