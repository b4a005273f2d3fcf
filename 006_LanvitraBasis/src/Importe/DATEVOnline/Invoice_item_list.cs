namespace Lanvitra.Basis.Importe.DATEVOnline
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.datev.de/bedi/tps/invoice/v040")]
    public partial class Invoice_item_list
    {
        private invoiceInvoice_item_listPrice_line_amount price_line_amountField;

        private accounting_info accounting_infoField;

        private string description_shortField;

        private string quantityField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("price_line_amount")]
        public invoiceInvoice_item_listPrice_line_amount price_line_amount
        {
            get
            {
                return this.price_line_amountField;
            }
            set
            {
                this.price_line_amountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("accounting_info")]
        public accounting_info accounting_info
        {
            get
            {
                return this.accounting_infoField;
            }
            set
            {
                this.accounting_infoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description_short
        {
            get
            {
                return this.description_shortField;
            }
            set
            {
                this.description_shortField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.datev.de/bedi/tps/invoice/v040")]
    public partial class invoiceInvoice_item_listPrice_line_amount
    {
        private string taxField;

        private string tax_amountField;

        private string gross_price_line_amountField;

        private string net_price_line_amountField;

        private string currencyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tax
        {
            get
            {
                return this.taxField;
            }
            set
            {
                this.taxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tax_amount
        {
            get
            {
                return this.tax_amountField;
            }
            set
            {
                this.tax_amountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string gross_price_line_amount
        {
            get
            {
                return this.gross_price_line_amountField;
            }
            set
            {
                this.gross_price_line_amountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string net_price_line_amount
        {
            get
            {
                return this.net_price_line_amountField;
            }
            set
            {
                this.net_price_line_amountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.datev.de/bedi/tps/invoice/v040")]
    public partial class invoiceTotal_amount
    {
        private invoiceTotal_amountTax_line[] tax_lineField;

        private string net_total_amountField;

        private string total_gross_amount_excluding_thirdparty_collectionField;

        private string currencyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tax_line")]
        public invoiceTotal_amountTax_line[] tax_line
        {
            get
            {
                return this.tax_lineField;
            }
            set
            {
                this.tax_lineField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string net_total_amount
        {
            get
            {
                return this.net_total_amountField;
            }
            set
            {
                this.net_total_amountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("total_gross_amount_excluding_third-party_collection")]
        public string total_gross_amount_excluding_thirdparty_collection
        {
            get
            {
                return this.total_gross_amount_excluding_thirdparty_collectionField;
            }
            set
            {
                this.total_gross_amount_excluding_thirdparty_collectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.datev.de/bedi/tps/invoice/v040")]
    public partial class invoiceTotal_amountTax_line
    {
        private string net_price_line_amountField;

        private string gross_price_line_amountField;

        private string taxField;

        private string tax_amountField;

        private string currencyField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string net_price_line_amount
        {
            get
            {
                return this.net_price_line_amountField;
            }
            set
            {
                this.net_price_line_amountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string gross_price_line_amount
        {
            get
            {
                return this.gross_price_line_amountField;
            }
            set
            {
                this.gross_price_line_amountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tax
        {
            get
            {
                return this.taxField;
            }
            set
            {
                this.taxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string tax_amount
        {
            get
            {
                return this.tax_amountField;
            }
            set
            {
                this.tax_amountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.datev.de/bedi/tps/invoice/v040")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://xml.datev.de/bedi/tps/invoice/v040", IsNullable = false)]
    public partial class LedgerImport
    {
        private LedgerImportConsolidate[] consolidateField;

        private string versionField;

        private string generator_infoField;

        private string generating_systemField;

        private string xml_dataField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("consolidate")]
        public LedgerImportConsolidate[] consolidate
        {
            get
            {
                return this.consolidateField;
            }
            set
            {
                this.consolidateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string generator_info
        {
            get
            {
                return this.generator_infoField;
            }
            set
            {
                this.generator_infoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string generating_system
        {
            get
            {
                return this.generating_systemField;
            }
            set
            {
                this.generating_systemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string xml_data
        {
            get
            {
                return this.xml_dataField;
            }
            set
            {
                this.xml_dataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.datev.de/bedi/tps/invoice/v040")]
    public partial class LedgerImportConsolidate
    {
        private LedgerImportConsolidateAccountsReceivableLedger[] accountsReceivableLedgerField;

        private LedgerImportConsolidateAccountsPayableLedger[] accountsPayableLedgerField;

        private string consolidatedInvoiceIdField;

        private string consolidatedAmountField;

        private string consolidatedDateField;

        private string consolidatedCurrencyCodeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("accountsReceivableLedger")]
        public LedgerImportConsolidateAccountsReceivableLedger[] accountsReceivableLedger
        {
            get
            {
                return this.accountsReceivableLedgerField;
            }
            set
            {
                this.accountsReceivableLedgerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("accountsPayableLedger")]
        public LedgerImportConsolidateAccountsPayableLedger[] accountsPayableLedger
        {
            get
            {
                return this.accountsPayableLedgerField;
            }
            set
            {
                this.accountsPayableLedgerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string consolidatedInvoiceId
        {
            get
            {
                return this.consolidatedInvoiceIdField;
            }
            set
            {
                this.consolidatedInvoiceIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string consolidatedAmount
        {
            get
            {
                return this.consolidatedAmountField;
            }
            set
            {
                this.consolidatedAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string consolidatedDate
        {
            get
            {
                return this.consolidatedDateField;
            }
            set
            {
                this.consolidatedDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string consolidatedCurrencyCode
        {
            get
            {
                return this.consolidatedCurrencyCodeField;
            }
            set
            {
                this.consolidatedCurrencyCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.datev.de/bedi/tps/invoice/v040")]
    public partial class LedgerImportConsolidateAccountsPayableLedger
    {
        private string dateField;

        private string amountField;

        private string accountNoField;

        private string buCodeField;

        private string taxField;

        private string currencyCodeField;

        private string invoiceIdField;

        private string bookingTextField;

        private string partyIdField;

        private string exchangeRateField;

        private string bankAccountField;

        private string ibanField;

        private string swiftCodeField;

        private string dueDateField;

        private string supplierNameField;

        private string supplierCityField;

        /// <remarks/>
        public string date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        /// <remarks/>
        public string amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        /// <remarks/>
        public string accountNo
        {
            get
            {
                return this.accountNoField;
            }
            set
            {
                this.accountNoField = value;
            }
        }

        /// <remarks/>
        public string buCode
        {
            get
            {
                return this.buCodeField;
            }
            set
            {
                this.buCodeField = value;
            }
        }

        /// <remarks/>
        public string tax
        {
            get
            {
                return this.taxField;
            }
            set
            {
                this.taxField = value;
            }
        }

        /// <remarks/>
        public string currencyCode
        {
            get
            {
                return this.currencyCodeField;
            }
            set
            {
                this.currencyCodeField = value;
            }
        }

        /// <remarks/>
        public string invoiceId
        {
            get
            {
                return this.invoiceIdField;
            }
            set
            {
                this.invoiceIdField = value;
            }
        }

        /// <remarks/>
        public string bookingText
        {
            get
            {
                return this.bookingTextField;
            }
            set
            {
                this.bookingTextField = value;
            }
        }

        /// <remarks/>
        public string partyId
        {
            get
            {
                return this.partyIdField;
            }
            set
            {
                this.partyIdField = value;
            }
        }

        /// <remarks/>
        public string exchangeRate
        {
            get
            {
                return this.exchangeRateField;
            }
            set
            {
                this.exchangeRateField = value;
            }
        }

        /// <remarks/>
        public string bankAccount
        {
            get
            {
                return this.bankAccountField;
            }
            set
            {
                this.bankAccountField = value;
            }
        }

        /// <remarks/>
        public string iban
        {
            get
            {
                return this.ibanField;
            }
            set
            {
                this.ibanField = value;
            }
        }

        /// <remarks/>
        public string swiftCode
        {
            get
            {
                return this.swiftCodeField;
            }
            set
            {
                this.swiftCodeField = value;
            }
        }

        /// <remarks/>
        public string dueDate
        {
            get
            {
                return this.dueDateField;
            }
            set
            {
                this.dueDateField = value;
            }
        }

        /// <remarks/>
        public string supplierName
        {
            get
            {
                return this.supplierNameField;
            }
            set
            {
                this.supplierNameField = value;
            }
        }

        /// <remarks/>
        public string supplierCity
        {
            get
            {
                return this.supplierCityField;
            }
            set
            {
                this.supplierCityField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.datev.de/bedi/tps/invoice/v040")]
    public partial class LedgerImportConsolidateAccountsReceivableLedger
    {
        private string dateField;

        private string amountField;

        private string accountNoField;

        private string buCodeField;

        private string taxField;

        private string currencyCodeField;

        private string invoiceIdField;

        private string bookingTextField;

        private string partyIdField;

        private string exchangeRateField;

        private string customerNameField;

        private string customerCityField;

        /// <remarks/>
        public string date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        /// <remarks/>
        public string amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
            }
        }

        /// <remarks/>
        public string accountNo
        {
            get
            {
                return this.accountNoField;
            }
            set
            {
                this.accountNoField = value;
            }
        }

        /// <remarks/>
        public string buCode
        {
            get
            {
                return this.buCodeField;
            }
            set
            {
                this.buCodeField = value;
            }
        }

        /// <remarks/>
        public string tax
        {
            get
            {
                return this.taxField;
            }
            set
            {
                this.taxField = value;
            }
        }

        /// <remarks/>
        public string currencyCode
        {
            get
            {
                return this.currencyCodeField;
            }
            set
            {
                this.currencyCodeField = value;
            }
        }

        /// <remarks/>
        public string invoiceId
        {
            get
            {
                return this.invoiceIdField;
            }
            set
            {
                this.invoiceIdField = value;
            }
        }

        /// <remarks/>
        public string bookingText
        {
            get
            {
                return this.bookingTextField;
            }
            set
            {
                this.bookingTextField = value;
            }
        }

        /// <remarks/>
        public string partyId
        {
            get
            {
                return this.partyIdField;
            }
            set
            {
                this.partyIdField = value;
            }
        }

        /// <remarks/>
        public string exchangeRate
        {
            get
            {
                return this.exchangeRateField;
            }
            set
            {
                this.exchangeRateField = value;
            }
        }

        /// <remarks/>
        public string customerName
        {
            get
            {
                return this.customerNameField;
            }
            set
            {
                this.customerNameField = value;
            }
        }

        /// <remarks/>
        public string customerCity
        {
            get
            {
                return this.customerCityField;
            }
            set
            {
                this.customerCityField = value;
            }
        }
    }
}
