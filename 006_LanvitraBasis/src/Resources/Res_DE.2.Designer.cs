namespace Lanvitra.Basis.Resources {
    internal partial class Res_DE {
        internal static string IDS_MENU_D_AND_D_IMPORT {
            get {
                return ResourceManager.GetString("IDS_MENU_D_AND_D_IMPORT", resourceCulture);
            }
        }
        internal static string IDS_MENU_D_AND_D_IMPORT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_D_AND_D_IMPORT_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_DBOX_DIG_MAIL {
            get {
                return ResourceManager.GetString("IDS_MENU_DBOX_DIG_MAIL", resourceCulture);
            }
        }
        internal static string IDS_MENU_DBOX_POSTENTRY {
            get {
                return ResourceManager.GetString("IDS_MENU_DBOX_POSTENTRY", resourceCulture);
            }
        }
        internal static string IDS_MENU_DBOX_POSTENTRY_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_DBOX_POSTENTRY_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_DBOX_TOPOOL {
            get {
                return ResourceManager.GetString("IDS_MENU_DBOX_TOPOOL", resourceCulture);
            }
        }
        internal static string IDS_MENU_DBOX_TOPOOL_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_DBOX_TOPOOL_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_DEBITOR {
            get {
                return ResourceManager.GetString("IDS_MENU_DEBITOR", resourceCulture);
            }
        }
        internal static string IDS_MENU_DOC_IMPORT {
            get {
                return ResourceManager.GetString("IDS_MENU_DOC_IMPORT", resourceCulture);
            }
        }
        internal static string IDS_MENU_DOC_IMPORT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_DOC_IMPORT_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_DTA_ARCHIV {
            get {
                return ResourceManager.GetString("IDS_MENU_DTA_ARCHIV", resourceCulture);
            }
        }
        internal static string IDS_MENU_DTA_ARCHIV_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_DTA_ARCHIV_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_EA {
            get {
                return ResourceManager.GetString("IDS_MENU_EA", resourceCulture);
            }
        }
        internal static string IDS_MENU_EA_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_EA_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_EDIT_DEBITOR {
            get {
                return ResourceManager.GetString("IDS_MENU_EDIT_DEBITOR", resourceCulture);
            }
        }
        internal static string IDS_MENU_EDIT_DEBITOR_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_EDIT_DEBITOR_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_EDIT_KREDITOR {
            get {
                return ResourceManager.GetString("IDS_MENU_EDIT_KREDITOR", resourceCulture);
            }
        }
        internal static string IDS_MENU_EDIT_KREDITOR_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_EDIT_KREDITOR_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_EDIT_KSKT {
            get {
                return ResourceManager.GetString("IDS_MENU_EDIT_KSKT", resourceCulture);
            }
        }
        internal static string IDS_MENU_EDIT_KSKT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_EDIT_KSKT_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_EDIT_TEMPLATES {
            get {
                return ResourceManager.GetString("IDS_MENU_EDIT_TEMPLATES", resourceCulture);
            }
        }
        internal static string IDS_MENU_EDIT_TEMPLATES_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_EDIT_TEMPLATES_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_FAKTURA {
            get {
                return ResourceManager.GetString("IDS_MENU_FAKTURA", resourceCulture);
            }
        }
        internal static string IDS_MENU_FAKTURA_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_FAKTURA_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_FERNWARTUNG {
            get {
                return ResourceManager.GetString("IDS_MENU_FERNWARTUNG", resourceCulture);
            }
        }
        internal static string IDS_MENU_FERNWARTUNG_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_FERNWARTUNG_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_HELP {
            get {
                return ResourceManager.GetString("IDS_MENU_HELP", resourceCulture);
            }
        }
        internal static string IDS_MENU_HELP_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_HELP_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_HOTLINE {
            get {
                return ResourceManager.GetString("IDS_MENU_HOTLINE", resourceCulture);
            }
        }
        internal static string IDS_MENU_HOTLINE_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_HOTLINE_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_IMPORT_CASH {
            get {
                return ResourceManager.GetString("IDS_MENU_IMPORT_CASH", resourceCulture);
            }
        }
        internal static string IDS_MENU_IMPORT_CASH_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_IMPORT_CASH_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_KASSEN {
            get {
                return ResourceManager.GetString("IDS_MENU_KASSEN", resourceCulture);
            }
        }
        internal static string IDS_MENU_KASSEN_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_KASSEN_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_KONTOBLATT {
            get {
                return ResourceManager.GetString("IDS_MENU_KONTOBLATT", resourceCulture);
            }
        }
        internal static string IDS_MENU_KONTOBLATT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_KONTOBLATT_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_KREDITOR {
            get {
                return ResourceManager.GetString("IDS_MENU_KREDITOR", resourceCulture);
            }
        }
        internal static string IDS_MENU_LISTS {
            get {
                return ResourceManager.GetString("IDS_MENU_LISTS", resourceCulture);
            }
        }
        internal static string IDS_MENU_LISTS_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_LISTS_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_LOCAL_HELP {
            get {
                return ResourceManager.GetString("IDS_MENU_LOCAL_HELP", resourceCulture);
            }
        }
        internal static string IDS_MENU_LOCAL_HELP_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_LOCAL_HELP_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_MAIL_APP_IMPORT {
            get {
                return ResourceManager.GetString("IDS_MENU_MAIL_APP_IMPORT", resourceCulture);
            }
        }
        internal static string IDS_MENU_MAIL_APP_IMPORT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_MAIL_APP_IMPORT_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_MANAGE_PERSKONTO {
            get {
                return ResourceManager.GetString("IDS_MENU_MANAGE_PERSKONTO", resourceCulture);
            }
        }
        internal static string IDS_MENU_MANAGE_PERSKONTO_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_MANAGE_PERSKONTO_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_OCR_SETTINGS {
            get {
                return ResourceManager.GetString("IDS_MENU_OCR_SETTINGS", resourceCulture);
            }
        }
        internal static string IDS_MENU_OP_ARCHIV {
            get {
                return ResourceManager.GetString("IDS_MENU_OP_ARCHIV", resourceCulture);
            }
        }
        internal static string IDS_MENU_OP_LASTSCHRIFT {
            get {
                return ResourceManager.GetString("IDS_MENU_OP_LASTSCHRIFT", resourceCulture);
            }
        }
        internal static string IDS_MENU_OP_LASTSCHRIFT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_OP_LASTSCHRIFT_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_OP_LISTS {
            get {
                return ResourceManager.GetString("IDS_MENU_OP_LISTS", resourceCulture);
            }
        }
        internal static string IDS_MENU_OP_LISTS_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_OP_LISTS_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_OP_MAHN {
            get {
                return ResourceManager.GetString("IDS_MENU_OP_MAHN", resourceCulture);
            }
        }
        internal static string IDS_MENU_OP_MAHN_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_OP_MAHN_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_OP_PAY {
            get {
                return ResourceManager.GetString("IDS_MENU_OP_PAY", resourceCulture);
            }
        }
        internal static string IDS_MENU_OP_PAY_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_OP_PAY_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_OPTIONS {
            get {
                return ResourceManager.GetString("IDS_MENU_OPTIONS", resourceCulture);
            }
        }
        internal static string IDS_MENU_OPTIONS_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_OPTIONS_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_OTHER_IMPORT {
            get {
                return ResourceManager.GetString("IDS_MENU_OTHER_IMPORT", resourceCulture);
            }
        }
        internal static string IDS_MENU_OTHER_IMPORT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_OTHER_IMPORT_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_OTHERS {
            get {
                return ResourceManager.GetString("IDS_MENU_OTHERS", resourceCulture);
            }
        }
        internal static string IDS_MENU_OTHERS_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_OTHERS_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_POOL_GET {
            get {
                return ResourceManager.GetString("IDS_MENU_POOL_GET", resourceCulture);
            }
        }
        internal static string IDS_MENU_POOL_GET_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_POOL_GET_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_POOL_SELECT {
            get {
                return ResourceManager.GetString("IDS_MENU_POOL_SELECT", resourceCulture);
            }
        }
        internal static string IDS_MENU_POOL_SELECT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_POOL_SELECT_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_POOL_SEND {
            get {
                return ResourceManager.GetString("IDS_MENU_POOL_SEND", resourceCulture);
            }
        }
        internal static string IDS_MENU_POOL_SEND_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_POOL_SEND_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_PRESCAN {
            get {
                return ResourceManager.GetString("IDS_MENU_PRESCAN", resourceCulture);
            }
        }
        internal static string IDS_MENU_PRESCAN_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_PRESCAN_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_SCAN_KONTOAUSZUG {
            get {
                return ResourceManager.GetString("IDS_MENU_SCAN_KONTOAUSZUG", resourceCulture);
            }
        }
        internal static string IDS_MENU_SCAN_KONTOAUSZUG_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_SCAN_KONTOAUSZUG_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_SEARCH {
            get {
                return ResourceManager.GetString("IDS_MENU_SEARCH", resourceCulture);
            }
        }
        internal static string IDS_MENU_SEARCH_FULL_TEXT {
            get {
                return ResourceManager.GetString("IDS_MENU_SEARCH_FULL_TEXT", resourceCulture);
            }
        }
        internal static string IDS_MENU_SEARCH_FULL_TEXT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_SEARCH_FULL_TEXT_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_SEARCH_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_SEARCH_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_SEPA_ARCHIV {
            get {
                return ResourceManager.GetString("IDS_MENU_SEPA_ARCHIV", resourceCulture);
            }
        }
        internal static string IDS_MENU_SEPA_ARCHIV_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_SEPA_ARCHIV_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_STAPELSCAN {
            get {
                return ResourceManager.GetString("IDS_MENU_STAPELSCAN", resourceCulture);
            }
        }
        internal static string IDS_MENU_STAPELSCAN_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_STAPELSCAN_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_USERS {
            get {
                return ResourceManager.GetString("IDS_MENU_USERS", resourceCulture);
            }
        }
        internal static string IDS_MENU_USERS_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_USERS_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_UST {
            get {
                return ResourceManager.GetString("IDS_MENU_UST", resourceCulture);
            }
        }
        internal static string IDS_MENU_UST_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_UST_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_VERSION_HISTORY {
            get {
                return ResourceManager.GetString("IDS_MENU_VERSION_HISTORY", resourceCulture);
            }
        }
        internal static string IDS_MENU_VERSION_HISTORY_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_VERSION_HISTORY_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MENU_VOLLERFASSUNG {
            get {
                return ResourceManager.GetString("IDS_MENU_VOLLERFASSUNG", resourceCulture);
            }
        }
        internal static string IDS_MENU_VOLLERFASSUNG_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MENU_VOLLERFASSUNG_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MESSAGEBOX_KASSEAUTOABSCHLUSS {
            get {
                return ResourceManager.GetString("IDS_MESSAGEBOX_KASSEAUTOABSCHLUSS", resourceCulture);
            }
        }
        internal static string IDS_MFG {
            get {
                return ResourceManager.GetString("IDS_MFG", resourceCulture);
            }
        }
        internal static string IDS_MISSING_DOC_HEAD {
            get {
                return ResourceManager.GetString("IDS_MISSING_DOC_HEAD", resourceCulture);
            }
        }
        internal static string IDS_MISSING_DOC_POOL_SEND {
            get {
                return ResourceManager.GetString("IDS_MISSING_DOC_POOL_SEND", resourceCulture);
            }
        }
        internal static string IDS_MISSING_HBCI_PIN {
            get {
                return ResourceManager.GetString("IDS_MISSING_HBCI_PIN", resourceCulture);
            }
        }
        internal static string IDS_MISSING_HBCI_PIN_HEAD {
            get {
                return ResourceManager.GetString("IDS_MISSING_HBCI_PIN_HEAD", resourceCulture);
            }
        }
        internal static string IDS_MONTH {
            get {
                return ResourceManager.GetString("IDS_MONTH", resourceCulture);
            }
        }
        internal static string IDS_MOVE_BELEG_NOT_POSSIBLE {
            get {
                return ResourceManager.GetString("IDS_MOVE_BELEG_NOT_POSSIBLE", resourceCulture);
            }
        }
        internal static string IDS_MOVE_DATA_DONE {
            get {
                return ResourceManager.GetString("IDS_MOVE_DATA_DONE", resourceCulture);
            }
        }
        internal static string IDS_MOVE_DATA_NOT_ENOUGH_SPACE {
            get {
                return ResourceManager.GetString("IDS_MOVE_DATA_NOT_ENOUGH_SPACE", resourceCulture);
            }
        }
        internal static string IDS_MOVE_DATA_WARNING {
            get {
                return ResourceManager.GetString("IDS_MOVE_DATA_WARNING", resourceCulture);
            }
        }
        internal static string IDS_MOVE_DOC_VORAB_BELEGFORM {
            get {
                return ResourceManager.GetString("IDS_MOVE_DOC_VORAB_BELEGFORM", resourceCulture);
            }
        }
        internal static string IDS_MOVE_DOC_VORAB_BELEGFORM_HEAD {
            get {
                return ResourceManager.GetString("IDS_MOVE_DOC_VORAB_BELEGFORM_HEAD", resourceCulture);
            }
        }
        internal static string IDS_MOVE_DOWN_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MOVE_DOWN_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MOVE_UP_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_MOVE_UP_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_MOVING_ARCHIV {
            get {
                return ResourceManager.GetString("IDS_MOVING_ARCHIV", resourceCulture);
            }
        }
        internal static string IDS_MULTIPLE_PERSKONTO_ON_SPLIT {
            get {
                return ResourceManager.GetString("IDS_MULTIPLE_PERSKONTO_ON_SPLIT", resourceCulture);
            }
        }
        internal static string IDS_MULTIPLE_PERSONS_IN_OP_SELECTION {
            get {
                return ResourceManager.GetString("IDS_MULTIPLE_PERSONS_IN_OP_SELECTION", resourceCulture);
            }
        }
        internal static string IDS_NACHSCANNEN_IN_POOL {
            get {
                return ResourceManager.GetString("IDS_NACHSCANNEN_IN_POOL", resourceCulture);
            }
        }
        internal static string IDS_NACHSCANNEN_IN_SEND_POOL {
            get {
                return ResourceManager.GetString("IDS_NACHSCANNEN_IN_SEND_POOL", resourceCulture);
            }
        }
        internal static string IDS_NACHSCANNEN_WITHOUT_CREATED_POOL_FOR_YEAR {
            get {
                return ResourceManager.GetString("IDS_NACHSCANNEN_WITHOUT_CREATED_POOL_FOR_YEAR", resourceCulture);
            }
        }
        internal static string IDS_NAME_FROM_IMPORT {
            get {
                return ResourceManager.GetString("IDS_NAME_FROM_IMPORT", resourceCulture);
            }
        }
        internal static string IDS_NEED_ADMIN {
            get {
                return ResourceManager.GetString("IDS_NEED_ADMIN", resourceCulture);
            }
        }
        internal static string IDS_NEED_ADMIN_U2LARCHIV {
            get {
                return ResourceManager.GetString("IDS_NEED_ADMIN_U2LARCHIV", resourceCulture);
            }
        }
        internal static string IDS_NEED_DOC_TO_SAVE {
            get {
                return ResourceManager.GetString("IDS_NEED_DOC_TO_SAVE", resourceCulture);
            }
        }
        internal static string IDS_NEED_GHOSTSCRIPT_DOWN_INSTALLL {
            get {
                return ResourceManager.GetString("IDS_NEED_GHOSTSCRIPT_DOWN_INSTALLL", resourceCulture);
            }
        }
        internal static string IDS_NEGATIVE_BESTAND_AT_ERROR {
            get {
                return ResourceManager.GetString("IDS_NEGATIVE_BESTAND_AT_ERROR", resourceCulture);
            }
        }
        internal static string IDS_NEGATIVE_BESTAND_ERROR {
            get {
                return ResourceManager.GetString("IDS_NEGATIVE_BESTAND_ERROR", resourceCulture);
            }
        }
        internal static string IDS_NEGATIVE_BESTAND_WARNING {
            get {
                return ResourceManager.GetString("IDS_NEGATIVE_BESTAND_WARNING", resourceCulture);
            }
        }
        internal static string IDS_NEW {
            get {
                return ResourceManager.GetString("IDS_NEW", resourceCulture);
            }
        }
        internal static string IDS_NEW_CUSTOMERNR_INFO {
            get {
                return ResourceManager.GetString("IDS_NEW_CUSTOMERNR_INFO", resourceCulture);
            }
        }
        internal static string IDS_NEW_ITEM {
            get {
                return ResourceManager.GetString("IDS_NEW_ITEM", resourceCulture);
            }
        }
        internal static string IDS_NEW_KONTIERVORSCHLAG {
            get {
                return ResourceManager.GetString("IDS_NEW_KONTIERVORSCHLAG", resourceCulture);
            }
        }
        internal static string IDS_NEW_KONTO_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_NEW_KONTO_TOOLTIP", resourceCulture);
            }
        }
        internal static string IDS_NEW_TEMPLATE {
            get {
                return ResourceManager.GetString("IDS_NEW_TEMPLATE", resourceCulture);
            }
        }
        internal static string IDS_NEW_USER {
            get {
                return ResourceManager.GetString("IDS_NEW_USER", resourceCulture);
            }
        }
        internal static string IDS_NEW_USTVA {
            get {
                return ResourceManager.GetString("IDS_NEW_USTVA", resourceCulture);
            }
        }
        internal static string IDS_NEW_USTVA_EXTENSION {
            get {
                return ResourceManager.GetString("IDS_NEW_USTVA_EXTENSION", resourceCulture);
            }
        }
        internal static string IDS_NEW_USTVAS {
            get {
                return ResourceManager.GetString("IDS_NEW_USTVAS", resourceCulture);
            }
        }
        internal static string IDS_NEW_VERSION_AVAILABLE {
            get {
                return ResourceManager.GetString("IDS_NEW_VERSION_AVAILABLE", resourceCulture);
            }
        }
        internal static string IDS_NEXT {
            get {
                return ResourceManager.GetString("IDS_NEXT", resourceCulture);
            }
        }
        internal static string IDS_NO_ACROBAT {
            get {
                return ResourceManager.GetString("IDS_NO_ACROBAT", resourceCulture);
            }
        }
        internal static string IDS_NO_ASSOCIATED_PROGRAM_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_ASSOCIATED_PROGRAM_FOUND", resourceCulture);
            }
        }
        internal static string IDS_NO_BANK_DATA_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_BANK_DATA_FOUND", resourceCulture);
            }
        }
        internal static string IDS_NO_BELEG_ARCHIV_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_BELEG_ARCHIV_FOUND", resourceCulture);
            }
        }
        internal static string IDS_NO_BELEG_ON_OP {
            get {
                return ResourceManager.GetString("IDS_NO_BELEG_ON_OP", resourceCulture);
            }
        }
        internal static string IDS_NO_BUCHUNG_FOR_OP {
            get {
                return ResourceManager.GetString("IDS_NO_BUCHUNG_FOR_OP", resourceCulture);
            }
        }
        internal static string IDS_NO_CHANGE_IN_OLD_KASSE {
            get {
                return ResourceManager.GetString("IDS_NO_CHANGE_IN_OLD_KASSE", resourceCulture);
            }
        }
        internal static string IDS_NO_CORRECT_EAKONTO {
            get {
                return ResourceManager.GetString("IDS_NO_CORRECT_EAKONTO", resourceCulture);
            }
        }
        internal static string IDS_NO_CORRECT_KONTO {
            get {
                return ResourceManager.GetString("IDS_NO_CORRECT_KONTO", resourceCulture);
            }
        }
        internal static string IDS_NO_COVER {
            get {
                return ResourceManager.GetString("IDS_NO_COVER", resourceCulture);
            }
        }
        internal static string IDS_NO_CRYSTAL_REPORTS_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_CRYSTAL_REPORTS_FOUND", resourceCulture);
            }
        }
        internal static string IDS_NO_CUSTOMER_BANK_DATA_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_CUSTOMER_BANK_DATA_FOUND", resourceCulture);
            }
        }
        internal static string IDS_NO_D24_DATA_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_D24_DATA_FOUND", resourceCulture);
            }
        }
        internal static string IDS_NO_DATA_DEMO_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_DATA_DEMO_FOUND", resourceCulture);
            }
        }
        internal static string IDS_NO_LANRAVAN_ARCHIV_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_LANRAVAN_ARCHIV_FOUND", resourceCulture);
            }
        }
        internal static string IDS_NO_DATE_CHANGE_IN_OLD_KASSE {
            get {
                return ResourceManager.GetString("IDS_NO_DATE_CHANGE_IN_OLD_KASSE", resourceCulture);
            }
        }
        internal static string IDS_NO_DATE_CHANGE_IN_OLD_TAGESKASSE {
            get {
                return ResourceManager.GetString("IDS_NO_DATE_CHANGE_IN_OLD_TAGESKASSE", resourceCulture);
            }
        }
        internal static string IDS_NO_DATEV_FILE_FOUND_ERROR {
            get {
                return ResourceManager.GetString("IDS_NO_DATEV_FILE_FOUND_ERROR", resourceCulture);
            }
        }
        internal static string IDS_NO_DEBITOR {
            get {
                return ResourceManager.GetString("IDS_NO_DEBITOR", resourceCulture);
            }
        }
        internal static string IDS_NO_DEBITOR_ENTERED {
            get {
                return ResourceManager.GetString("IDS_NO_DEBITOR_ENTERED", resourceCulture);
            }
        }
        internal static string IDS_NO_DEBITOR_OR_CREATE {
            get {
                return ResourceManager.GetString("IDS_NO_DEBITOR_OR_CREATE", resourceCulture);
            }
        }
        internal static string IDS_NO_DEFAULT_PRINTER {
            get {
                return ResourceManager.GetString("IDS_NO_DEFAULT_PRINTER", resourceCulture);
            }
        }
        internal static string IDS_NO_DEFAULT_PRINTER_HEAD {
            get {
                return ResourceManager.GetString("IDS_NO_DEFAULT_PRINTER_HEAD", resourceCulture);
            }
        }
        internal static string IDS_NO_EDIFACT_KENNUNG {
            get {
                return ResourceManager.GetString("IDS_NO_EDIFACT_KENNUNG", resourceCulture);
            }
        }
        internal static string IDS_NO_EDIT_FOR_SEND_KONTO {
            get {
                return ResourceManager.GetString("IDS_NO_EDIT_FOR_SEND_KONTO", resourceCulture);
            }
        }
        internal static string IDS_NO_ENCODER_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_ENCODER_FOUND", resourceCulture);
            }
        }
        internal static string IDS_NO_FA_ACCOUNT_DATA {
            get {
                return ResourceManager.GetString("IDS_NO_FA_ACCOUNT_DATA", resourceCulture);
            }
        }
        internal static string IDS_NO_FIBU_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_FIBU_FOUND", resourceCulture);
            }
        }
        internal static string IDS_NO_FOLDER_ONLINE {
            get {
                return ResourceManager.GetString("IDS_NO_FOLDER_ONLINE", resourceCulture);
            }
        }
        internal static string IDS_NO_FULL_WRITE_ACCESS {
            get {
                return ResourceManager.GetString("IDS_NO_FULL_WRITE_ACCESS", resourceCulture);
            }
        }
        internal static string IDS_NO_HABEN_SOLL_SELECTED {
            get {
                return ResourceManager.GetString("IDS_NO_HABEN_SOLL_SELECTED", resourceCulture);
            }
        }
        internal static string IDS_NO_HAUSBANK_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_HAUSBANK_FOUND", resourceCulture);
            }
        }
        internal static string IDS_NO_INITIAL_DATA_AVAILABLE_ONLINE {
            get {
                return ResourceManager.GetString("IDS_NO_INITIAL_DATA_AVAILABLE_ONLINE", resourceCulture);
            }
        }
        internal static string IDS_NO_INTERIM_WARNING {
            get {
                return ResourceManager.GetString("IDS_NO_INTERIM_WARNING", resourceCulture);
            }
        }
        internal static string IDS_NO_KASSE_FOR_NON_KASSEPOOL {
            get {
                return ResourceManager.GetString("IDS_NO_KASSE_FOR_NON_KASSEPOOL", resourceCulture);
            }
        }
        internal static string IDS_NO_KASSE_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_KASSE_FOUND", resourceCulture);
            }
        }
        internal static string IDS_NO_KASSE_OUTSIDE_KASSENPOOL {
            get {
                return ResourceManager.GetString("IDS_NO_KASSE_OUTSIDE_KASSENPOOL", resourceCulture);
            }
        }
    }
}
