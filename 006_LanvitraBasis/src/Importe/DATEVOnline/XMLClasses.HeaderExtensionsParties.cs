namespace Lanvitra.Basis.Importe.DATEVOnline {
    using System.Xml.Serialization;

    // The rest of the classes of the DATEV XML interface (document.xml v04.0 and invoice v040)
    // the classes in XMLClasses.cs use, in the same xsd.exe style.

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.datev.de/bedi/tps/document/v04.0")]
    public partial class Header {

        private string dateField;

        private string descriptionField;

        private string consultantNumberField;

        private string clientNumberField;

        private string clientNameField;

        /// <remarks/>
        public string date {
            get { return this.dateField; }
            set { this.dateField = value; }
        }

        /// <remarks/>
        public string description {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        /// <remarks/>
        public string consultantNumber {
            get { return this.consultantNumberField; }
            set { this.consultantNumberField = value; }
        }

        /// <remarks/>
        public string clientNumber {
            get { return this.clientNumberField; }
            set { this.clientNumberField = value; }
        }

        /// <remarks/>
        public string clientName {
            get { return this.clientNameField; }
            set { this.clientNameField = value; }
        }
    }

    /// <summary>
    /// One part of a document; xsi:type tells which (Invoice, File, accountsPayableLedger,
    /// accountsReceivableLedger).
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Invoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(File))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(accountsPayableLedger))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(accountsReceivableLedger))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.datev.de/bedi/tps/document/v04.0")]
    public abstract partial class Extension {

        private ExtensionProperty propertyField;

        private string datafileField;

        private string nameField;

        /// <remarks/>
        public ExtensionProperty property {
            get { return this.propertyField; }
            set { this.propertyField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string datafile {
            get { return this.datafileField; }
            set { this.datafileField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get { return this.nameField; }
            set { this.nameField = value; }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.datev.de/bedi/tps/document/v04.0")]
    public partial class ExtensionProperty {

        private string keyField;

        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key {
            get { return this.keyField; }
            set { this.keyField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("Invoice", Namespace="http://xml.datev.de/bedi/tps/document/v04.0")]
    public partial class Invoice : Extension {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("File", Namespace="http://xml.datev.de/bedi/tps/document/v04.0")]
    public partial class File : Extension {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("accountsPayableLedger", Namespace="http://xml.datev.de/bedi/tps/document/v04.0")]
    public partial class accountsPayableLedger : Extension {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("accountsReceivableLedger", Namespace="http://xml.datev.de/bedi/tps/document/v04.0")]
    public partial class accountsReceivableLedger : Extension {
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.datev.de/bedi/tps/invoice/v040")]
    public partial class Invoice_party {

        private address addressField;

        private invoiceSupplier_partyAccount accountField;

        private invoiceSupplier_partyBooking_info_bp booking_info_bpField;

        private string vat_idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("address")]
        public address address {
            get { return this.addressField; }
            set { this.addressField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("account")]
        public invoiceSupplier_partyAccount account {
            get { return this.accountField; }
            set { this.accountField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("booking_info_bp")]
        public invoiceSupplier_partyBooking_info_bp booking_info_bp {
            get { return this.booking_info_bpField; }
            set { this.booking_info_bpField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string vat_id {
            get { return this.vat_idField; }
            set { this.vat_idField = value; }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.datev.de/bedi/tps/invoice/v040")]
    public partial class invoiceSupplier_partyBooking_info_bp {

        private string bp_account_noField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string bp_account_no {
            get { return this.bp_account_noField; }
            set { this.bp_account_noField = value; }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.datev.de/bedi/tps/invoice/v040")]
    public partial class invoiceSupplier_partyAccount {

        private string ibanField;

        private string swiftcodeField;

        private string bank_nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string iban {
            get { return this.ibanField; }
            set { this.ibanField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string swiftcode {
            get { return this.swiftcodeField; }
            set { this.swiftcodeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string bank_name {
            get { return this.bank_nameField; }
            set { this.bank_nameField = value; }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.datev.de/bedi/tps/invoice/v040")]
    public partial class Additional_info_footer {

        private string contentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string content {
            get { return this.contentField; }
            set { this.contentField = value; }
        }
    }
}
