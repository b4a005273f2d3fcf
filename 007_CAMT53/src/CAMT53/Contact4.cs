namespace CAMT53 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1057.0")]
    [System.Xml.Serialization.XmlTypeAttribute("Contact4", Namespace="urn:iso:std:iso:20022:tech:xsd:camt.053.001.08")]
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
}
