namespace Lanvitra.Basis.Resources {
    internal partial class Res_DE {
        
        internal static string IDS_NO_KONTENRAHMEN_ERROR {
            get {
                return ResourceManager.GetString("IDS_NO_KONTENRAHMEN_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_NO_KREDITOR {
            get {
                return ResourceManager.GetString("IDS_NO_KREDITOR", resourceCulture);
            }
        }
        
        internal static string IDS_NO_KREDITOR_ENTERED {
            get {
                return ResourceManager.GetString("IDS_NO_KREDITOR_ENTERED", resourceCulture);
            }
        }
        
        internal static string IDS_NO_KREDITOR_OR_CREATE {
            get {
                return ResourceManager.GetString("IDS_NO_KREDITOR_OR_CREATE", resourceCulture);
            }
        }
        
        internal static string IDS_NO_KS_KT_WARNING {
            get {
                return ResourceManager.GetString("IDS_NO_KS_KT_WARNING", resourceCulture);
            }
        }
        
        internal static string IDS_NO_LOCAL_HELP_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_LOCAL_HELP_FOUND", resourceCulture);
            }
        }
        
        internal static string IDS_NO_MAIL_FROM_OFFICE {
            get {
                return ResourceManager.GetString("IDS_NO_MAIL_FROM_OFFICE", resourceCulture);
            }
        }
        
        internal static string IDS_NO_NEGATIVE_IN_FIRST_SPLIT {
            get {
                return ResourceManager.GetString("IDS_NO_NEGATIVE_IN_FIRST_SPLIT", resourceCulture);
            }
        }
        
        internal static string IDS_NO_OP_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_OP_FOUND", resourceCulture);
            }
        }
        
        internal static string IDS_NO_OP_MATCHING_SELECTED {
            get {
                return ResourceManager.GetString("IDS_NO_OP_MATCHING_SELECTED", resourceCulture);
            }
        }
        
        internal static string IDS_NO_PAPER_TO_PRINT_FOUND {
            get {
                return ResourceManager.GetString("IDS_NO_PAPER_TO_PRINT_FOUND", resourceCulture);
            }
        }
        
        internal static string IDS_NO_PERSKONTO_IN_OP_SELECTION {
            get {
                return ResourceManager.GetString("IDS_NO_PERSKONTO_IN_OP_SELECTION", resourceCulture);
            }
        }

        internal static string IDS_NO_POOL {
            get {
                return ResourceManager.GetString("IDS_NO_POOL", resourceCulture);
            }
        }
        
        internal static string IDS_NO_POOL_AVAILABLE_ONLINE {
            get {
                return ResourceManager.GetString("IDS_NO_POOL_AVAILABLE_ONLINE", resourceCulture);
            }
        }
        
        internal static string IDS_NO_POOL_MDB_FOUND_IN_IMPORT_FOLDER {
            get {
                return ResourceManager.GetString("IDS_NO_POOL_MDB_FOUND_IN_IMPORT_FOLDER", resourceCulture);
            }
        }
        
        internal static string IDS_NO_POOL_SELECTED {
            get {
                return ResourceManager.GetString("IDS_NO_POOL_SELECTED", resourceCulture);
            }
        }

        internal static string IDS_NO_PRINT_FOR_NON_IMAGE {
            get {
                return ResourceManager.GetString("IDS_NO_PRINT_FOR_NON_IMAGE", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_OP {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_OP", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_AUSWERTUNFEN_SEHEN {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_AUSWERTUNFEN_SEHEN", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_AUSWERTUNGEN {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_AUSWERTUNGEN", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_BANK {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_BANK", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_BANK_AND_NO_KASSE_POOL {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_BANK_AND_NO_KASSE_POOL", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_CLOSE_POOL {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_CLOSE_POOL", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_CREATE_DEBITOR {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_CREATE_DEBITOR", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_CREATE_DEBITOR_OR_KREDITOR {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_CREATE_DEBITOR_OR_KREDITOR", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_CREATE_KREDITOR {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_CREATE_KREDITOR", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_CREATE_KST {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_CREATE_KST", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_CREATE_POOL {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_CREATE_POOL", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_CREATE_TEMPLATES {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_CREATE_TEMPLATES", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_DELETE_POOL {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_DELETE_POOL", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_DTA_ARCHIV {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_DTA_ARCHIV", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_GAK {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_GAK", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_GVL {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_GVL", resourceCulture);
            }
        }

        internal static string IDS_NO_RIGHT_TO_IMPORT_BANK {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_IMPORT_BANK", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_IMPORT_FAKTURA {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_IMPORT_FAKTURA", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_KASSE {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_KASSE", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_KASSE_BANK {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_KASSE_BANK", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_KASSEN_SEHEN {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_KASSEN_SEHEN", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_KST {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_KST", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_LISTEN_SEHEN {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_LISTEN_SEHEN", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_OP_ARCHIV_DEB {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_OP_ARCHIV_DEB", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_OP_ARCHIV_KRED {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_OP_ARCHIV_KRED", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_OP_EINZUG {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_OP_EINZUG", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_OP_KUNDE {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_OP_KUNDE", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_OP_LIEFERANTEN {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_OP_LIEFERANTEN", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_OP_MAHN {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_OP_MAHN", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_OP_PAY {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_OP_PAY", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_OP_VIEW_PAYMENTS {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_OP_VIEW_PAYMENTS", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_PRESCAN {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_PRESCAN", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_RAK {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_RAK", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_RECEIVE_DATA {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_RECEIVE_DATA", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_RVL {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_RVL", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_SCAN_KONTOAUSZUG {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_SCAN_KONTOAUSZUG", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_SEARCH {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_SEARCH", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_SEE_POOL_CONTENT {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_SEE_POOL_CONTENT", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_SEND_POOL {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_SEND_POOL", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_SEND_POOLS {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_SEND_POOLS", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_SEPA_ARCHIV {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_SEPA_ARCHIV", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_SHOW_PAYMENTS {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_SHOW_PAYMENTS", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_SONSTIGE {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_SONSTIGE", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_SPLIT {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_SPLIT", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_THIS_BANK {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_THIS_BANK", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_THIS_KASSE {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_THIS_KASSE", resourceCulture);
            }
        }
        
        internal static string IDS_NO_RIGHT_TO_USTVA {
            get {
                return ResourceManager.GetString("IDS_NO_RIGHT_TO_USTVA", resourceCulture);
            }
        }
        
        internal static string IDS_NO_SAME_KONTEN_FOR_SOLL_AND_HABEN {
            get {
                return ResourceManager.GetString("IDS_NO_SAME_KONTEN_FOR_SOLL_AND_HABEN", resourceCulture);
            }
        }
        
        internal static string IDS_NO_SEND_IN_DEMO {
            get {
                return ResourceManager.GetString("IDS_NO_SEND_IN_DEMO", resourceCulture);
            }
        }
        
        internal static string IDS_NO_SYS_PW_WARNING {
            get {
                return ResourceManager.GetString("IDS_NO_SYS_PW_WARNING", resourceCulture);
            }
        }
        
        internal static string IDS_NO_TWO_KSKT_KONTEN_ALLOWED {
            get {
                return ResourceManager.GetString("IDS_NO_TWO_KSKT_KONTEN_ALLOWED", resourceCulture);
            }
        }
        
        internal static string IDS_NO_TWO_PERS_KONTEN_ALLOWED {
            get {
                return ResourceManager.GetString("IDS_NO_TWO_PERS_KONTEN_ALLOWED", resourceCulture);
            }
        }
        
    internal static string IDS_NO_TWO_PERS_KONTEN_ALLOWED_QUESTION
    {
        get
        {
                return ResourceManager.GetString("IDS_NO_TWO_PERS_KONTEN_ALLOWED_QUESTION", resourceCulture);
            }
        }
        
        internal static string IDS_NO_TWO_SAME_KONTEN_ALLOWED {
            get {
                return ResourceManager.GetString("IDS_NO_TWO_SAME_KONTEN_ALLOWED", resourceCulture);
            }
        }
        
        internal static string IDS_NO_TWO_TAX_KONTEN_ALLOWED {
            get {
                return ResourceManager.GetString("IDS_NO_TWO_TAX_KONTEN_ALLOWED", resourceCulture);
            }
        }
        
        internal static string IDS_NO_UNIQUE_KS_NUMBER {
            get {
                return ResourceManager.GetString("IDS_NO_UNIQUE_KS_NUMBER", resourceCulture);
            }
        }

        internal static string IDS_NO_UNIQUE_KT_NUMBER
        {
            get
            {
                return ResourceManager.GetString("IDS_NO_UNIQUE_KT_NUMBER", resourceCulture);
            }
        }

        internal static string IDS_NO_USTVA_DEMO {
            get {
                return ResourceManager.GetString("IDS_NO_USTVA_DEMO", resourceCulture);
            }
        }
        
        internal static string IDS_NO_USTVA_FOR_DTA_FOREIGN {
            get {
                return ResourceManager.GetString("IDS_NO_USTVA_FOR_DTA_FOREIGN", resourceCulture);
            }
        }
        
        internal static string IDS_NO_WRITE_ACCESS {
            get {
                return ResourceManager.GetString("IDS_NO_WRITE_ACCESS", resourceCulture);
            }
        }
        
        internal static string IDS_NO_WRITE_ACCESS_TO_APPLICATION_DIR {
            get {
                return ResourceManager.GetString("IDS_NO_WRITE_ACCESS_TO_APPLICATION_DIR", resourceCulture);
            }
        }
        
        internal static string IDS_NO_WRITE_ACCESS_TO_FILE {
            get {
                return ResourceManager.GetString("IDS_NO_WRITE_ACCESS_TO_FILE", resourceCulture);
            }
        }
        
        internal static string IDS_NOT_ACTIVATED_YET {
            get {
                return ResourceManager.GetString("IDS_NOT_ACTIVATED_YET", resourceCulture);
            }
        }
        
        internal static string IDS_NOT_AVAILABLE {
            get {
                return ResourceManager.GetString("IDS_NOT_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string IDS_NOT_AVAILABLE_IN_SWITZERLAND {
            get {
                return ResourceManager.GetString("IDS_NOT_AVAILABLE_IN_SWITZERLAND", resourceCulture);
            }
        }
        
        internal static string IDS_NOT_DOMICILE_NOT_FOREIGN {
            get {
                return ResourceManager.GetString("IDS_NOT_DOMICILE_NOT_FOREIGN", resourceCulture);
            }
        }
        
        internal static string IDS_NOT_ENOUGH_MEMORY_FOR_PICTURE {
            get {
                return ResourceManager.GetString("IDS_NOT_ENOUGH_MEMORY_FOR_PICTURE", resourceCulture);
            }
        }
        
        internal static string IDS_NOT_IN_KASSE_PERIOD {
            get {
                return ResourceManager.GetString("IDS_NOT_IN_KASSE_PERIOD", resourceCulture);
            }
        }
        
        internal static string IDS_NOT_WITH_MSSZ_NOT_WITHOUT_MSZS {
            get {
                return ResourceManager.GetString("IDS_NOT_WITH_MSSZ_NOT_WITHOUT_MSZS", resourceCulture);
            }
        }
        
        internal static string IDS_NOTE {
            get {
                return ResourceManager.GetString("IDS_NOTE", resourceCulture);
            }
        }
        
        internal static string IDS_NOTHING_IN_BANK_IMPORT {
            get {
                return ResourceManager.GetString("IDS_NOTHING_IN_BANK_IMPORT", resourceCulture);
            }
        }
        
        internal static string IDS_NOTHING_TO_UNDO_AUTO_FILL {
            get {
                return ResourceManager.GetString("IDS_NOTHING_TO_UNDO_AUTO_FILL", resourceCulture);
            }
        }
        
        internal static string IDS_NOVEMBER {
            get {
                return ResourceManager.GetString("IDS_NOVEMBER", resourceCulture);
            }
        }
        
        internal static string IDS_OBJECTION {
            get {
                return ResourceManager.GetString("IDS_OBJECTION", resourceCulture);
            }
        }
        
        internal static string IDS_OCR_AKTIV {
            get {
                return ResourceManager.GetString("IDS_OCR_AKTIV", resourceCulture);
            }
        }
        
        internal static string IDS_OCR_INAKTIV {
            get {
                return ResourceManager.GetString("IDS_OCR_INAKTIV", resourceCulture);
            }
        }

        internal static string IDS_OCTOBER {
            get {
                return ResourceManager.GetString("IDS_OCTOBER", resourceCulture);
            }
        }
        
        internal static string IDS_ONLINE {
            get {
                return ResourceManager.GetString("IDS_ONLINE", resourceCulture);
            }
        }
        
        internal static string IDS_ONLINE_API_PASSWORD {
            get {
                return ResourceManager.GetString("IDS_ONLINE_API_PASSWORD", resourceCulture);
            }
        }
        
        internal static string IDS_ONLINE_API_TOKEN {
            get {
                return ResourceManager.GetString("IDS_ONLINE_API_TOKEN", resourceCulture);
            }
        }
        
        internal static string IDS_ONLINE_API_USERNAME {
            get {
                return ResourceManager.GetString("IDS_ONLINE_API_USERNAME", resourceCulture);
            }
        }
        
        internal static string IDS_ONLINE_CODE_WRONG {
            get {
                return ResourceManager.GetString("IDS_ONLINE_CODE_WRONG", resourceCulture);
            }
        }

        internal static string IDS_ONLINE_DOC_AVAIL_POOL {
            get {
                return ResourceManager.GetString("IDS_ONLINE_DOC_AVAIL_POOL", resourceCulture);
            }
        }
        
        internal static string IDS_ONLY_KASSE_FOR_KASSENPOOL {
            get {
                return ResourceManager.GetString("IDS_ONLY_KASSE_FOR_KASSENPOOL", resourceCulture);
            }
        }
        
        internal static string IDS_OP_DEB_JUMP_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_OP_DEB_JUMP_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_OP_DEBITOR {
            get {
                return ResourceManager.GetString("IDS_OP_DEBITOR", resourceCulture);
            }
        }
        
        internal static string IDS_OP_DELETE_LIST_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_OP_DELETE_LIST_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_OP_EXECUTE_MARKED_LS {
            get {
                return ResourceManager.GetString("IDS_OP_EXECUTE_MARKED_LS", resourceCulture);
            }
        }
        
        internal static string IDS_OP_EXECUTE_MARKED_MAHN {
            get {
                return ResourceManager.GetString("IDS_OP_EXECUTE_MARKED_MAHN", resourceCulture);
            }
        }
        
        internal static string IDS_OP_EXECUTE_MARKED_PAY {
            get {
                return ResourceManager.GetString("IDS_OP_EXECUTE_MARKED_PAY", resourceCulture);
            }
        }
        
        internal static string IDS_OP_EXECUTE_SINGLE_LS {
            get {
                return ResourceManager.GetString("IDS_OP_EXECUTE_SINGLE_LS", resourceCulture);
            }
        }
        
        internal static string IDS_OP_EXECUTE_SINGLE_MAHN {
            get {
                return ResourceManager.GetString("IDS_OP_EXECUTE_SINGLE_MAHN", resourceCulture);
            }
        }
        
        internal static string IDS_OP_EXECUTE_SINGLE_PAY {
            get {
                return ResourceManager.GetString("IDS_OP_EXECUTE_SINGLE_PAY", resourceCulture);
            }
        }
        
        internal static string IDS_OP_KRED_JUMP_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_OP_KRED_JUMP_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_OP_KREDITOR {
            get {
                return ResourceManager.GetString("IDS_OP_KREDITOR", resourceCulture);
            }
        }
        
        internal static string IDS_OP_LASTSCHRIFT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_OP_LASTSCHRIFT_TOOLTIP", resourceCulture);
            }
        }

        internal static string IDS_OP_LIST_RECHNUNG {
            get {
                return ResourceManager.GetString("IDS_OP_LIST_RECHNUNG", resourceCulture);
            }
        }
        
        internal static string IDS_OP_LIST_ZAHLUNG {
            get {
                return ResourceManager.GetString("IDS_OP_LIST_ZAHLUNG", resourceCulture);
            }
        }
        
        internal static string IDS_OP_MAHN_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_OP_MAHN_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_OP_MATCHING_DIFFERENT_SIGNS {
            get {
                return ResourceManager.GetString("IDS_OP_MATCHING_DIFFERENT_SIGNS", resourceCulture);
            }
        }
        
        internal static string IDS_OP_MATCHING_INFO_MOUSE_CLICK {
            get {
                return ResourceManager.GetString("IDS_OP_MATCHING_INFO_MOUSE_CLICK", resourceCulture);
            }
        }
        
        internal static string IDS_OP_MATCHING_INFO_MOUSE_OVER {
            get {
                return ResourceManager.GetString("IDS_OP_MATCHING_INFO_MOUSE_OVER", resourceCulture);
            }
        }
        
        internal static string IDS_OP_PAY_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_OP_PAY_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_OP_SEARCH_HELP_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_OP_SEARCH_HELP_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_OP_SHOW_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_OP_SHOW_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_OP_SMALLER_NULL_ERROR {
            get {
                return ResourceManager.GetString("IDS_OP_SMALLER_NULL_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_OPEN {
            get {
                return ResourceManager.GetString("IDS_OPEN", resourceCulture);
            }
        }
        
        internal static string IDS_OPEN_FILE_DIALOG_TOO_MANY_FILES {
            get {
                return ResourceManager.GetString("IDS_OPEN_FILE_DIALOG_TOO_MANY_FILES", resourceCulture);
            }
        }

        internal static string IDS_OPEN_GGKONTO_TITLE {
            get {
                return ResourceManager.GetString("IDS_OPEN_GGKONTO_TITLE", resourceCulture);
            }
        }
        
        internal static string IDS_OPEN_KONTO_QUESTION {
            get {
                return ResourceManager.GetString("IDS_OPEN_KONTO_QUESTION", resourceCulture);
            }
        }
        
        internal static string IDS_OPEN_POOL_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_OPEN_POOL_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_OPLIST_HABEN_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_OPLIST_HABEN_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_OPLIST_MAHNSTUFE_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_OPLIST_MAHNSTUFE_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_OPLIST_POOL_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_OPLIST_POOL_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_OPLIST_SOLL_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_OPLIST_SOLL_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_OVERALL_PROGRESS_TASK {
            get {
                return ResourceManager.GetString("IDS_OVERALL_PROGRESS_TASK", resourceCulture);
            }
        }

        internal static string IDS_OVERWRITE_BANK_FORMAT_QUESTION {
            get {
                return ResourceManager.GetString("IDS_OVERWRITE_BANK_FORMAT_QUESTION", resourceCulture);
            }
        }
        
        internal static string IDS_OVERWRITING_EXISTING_DOCUMENTS {
            get {
                return ResourceManager.GetString("IDS_OVERWRITING_EXISTING_DOCUMENTS", resourceCulture);
            }
        }
        
        internal static string IDS_PAGE {
            get {
                return ResourceManager.GetString("IDS_PAGE", resourceCulture);
            }
        }
        
        internal static string IDS_PASSWORD_DONT_MATCH {
            get {
                return ResourceManager.GetString("IDS_PASSWORD_DONT_MATCH", resourceCulture);
            }
        }

        internal static string IDS_PASSWORD_LOGIN_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_PASSWORD_LOGIN_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_PAY_DATE_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_PAY_DATE_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_PAYDATE_GREATER_EXECUTIONDATE {
            get {
                return ResourceManager.GetString("IDS_PAYDATE_GREATER_EXECUTIONDATE", resourceCulture);
            }
        }
        
        internal static string IDS_PAYED {
            get {
                return ResourceManager.GetString("IDS_PAYED", resourceCulture);
            }
        }
        
        internal static string IDS_PAYED_WITH_D24 {
            get {
                return ResourceManager.GetString("IDS_PAYED_WITH_D24", resourceCulture);
            }
        }
        
        internal static string IDS_PAYMENT_PRINT_OK {
            get {
                return ResourceManager.GetString("IDS_PAYMENT_PRINT_OK", resourceCulture);
            }
        }
        
        internal static string IDS_PAYPAL_INFO {
            get {
                return ResourceManager.GetString("IDS_PAYPAL_INFO", resourceCulture);
            }
        }
        
        internal static string IDS_PDF_COPY_ERROR {
            get {
                return ResourceManager.GetString("IDS_PDF_COPY_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_EXPORT_SUCCESS {
            get {
                return ResourceManager.GetString("IDS_EXPORT_SUCCESS", resourceCulture);
            }
        }
        
        internal static string IDS_PDF_EXPORT_ERROR {
            get {
                return ResourceManager.GetString("IDS_PDF_EXPORT_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_PERCENT_PARSE_ERROR {
            get {
                return ResourceManager.GetString("IDS_PERCENT_PARSE_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_PERIOD_HAS_BEEN_OPENED {
            get {
                return ResourceManager.GetString("IDS_PERIOD_HAS_BEEN_OPENED", resourceCulture);
            }
        }
        
        internal static string IDS_PERIODE_IS_CLOSED {
            get {
                return ResourceManager.GetString("IDS_PERIODE_IS_CLOSED", resourceCulture);
            }
        }

        internal static string IDS_PERIODS_HAVE_BEEN_OPENED {
            get {
                return ResourceManager.GetString("IDS_PERIODS_HAVE_BEEN_OPENED", resourceCulture);
            }
        }
        
        internal static string IDS_PERS_CONTACT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_PERS_CONTACT_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_PERS_EDIT_KONTIERVORSCHLAG_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_PERS_EDIT_KONTIERVORSCHLAG_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_PLEASE_BURN_POOLS {
            get {
                return ResourceManager.GetString("IDS_PLEASE_BURN_POOLS", resourceCulture);
            }
        }
        
        internal static string IDS_PLEASE_CHECK_IBAN_CALCULATION {
            get {
                return ResourceManager.GetString("IDS_PLEASE_CHECK_IBAN_CALCULATION", resourceCulture);
            }
        }
        
        internal static string IDS_PLEASE_ENTER_KUERZEL {
            get {
                return ResourceManager.GetString("IDS_PLEASE_ENTER_KUERZEL", resourceCulture);
            }
        }
        
        internal static string IDS_PLEASE_ENTER_PASSWORD {
            get {
                return ResourceManager.GetString("IDS_PLEASE_ENTER_PASSWORD", resourceCulture);
            }
        }
        
        internal static string IDS_PLEASE_ENTER_RIGHTS {
            get {
                return ResourceManager.GetString("IDS_PLEASE_ENTER_RIGHTS", resourceCulture);
            }
        }
    }
}
