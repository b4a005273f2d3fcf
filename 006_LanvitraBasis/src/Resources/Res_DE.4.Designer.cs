namespace Lanvitra.Basis.Resources {
    internal partial class Res_DE {

        internal static string IDS_POOL_HAS_KASSE_MISSING_KASSEKONTO {
            get {
                return ResourceManager.GetString("IDS_POOL_HAS_KASSE_MISSING_KASSEKONTO", resourceCulture);
            }
        }
        
        internal static string IDS_POOL_HAS_KASSE_TRY_REPAIR {
            get {
                return ResourceManager.GetString("IDS_POOL_HAS_KASSE_TRY_REPAIR", resourceCulture);
            }
        }
        
        internal static string IDS_POOL_HAS_SEND_LOCK {
            get {
                return ResourceManager.GetString("IDS_POOL_HAS_SEND_LOCK", resourceCulture);
            }
        }
        
        internal static string IDS_POOL_IS_EMPTY_WARNING {
            get {
                return ResourceManager.GetString("IDS_POOL_IS_EMPTY_WARNING", resourceCulture);
            }
        }
        
        internal static string IDS_POOL_NR {
            get {
                return ResourceManager.GetString("IDS_POOL_NR", resourceCulture);
            }
        }
        
        internal static string IDS_POOL_OPEN_SEND_ANYWAY {
            get {
                return ResourceManager.GetString("IDS_POOL_OPEN_SEND_ANYWAY", resourceCulture);
            }
        }
        
        internal static string IDS_POOL_SELECTION_NEEDED {
            get {
                return ResourceManager.GetString("IDS_POOL_SELECTION_NEEDED", resourceCulture);
            }
        }
        
        internal static string IDS_POOL_SUCCESSFULLY_SEND {
            get {
                return ResourceManager.GetString("IDS_POOL_SUCCESSFULLY_SEND", resourceCulture);
            }
        }
        
        internal static string IDS_POOLS_HAVE_BEEN_OPENED {
            get {
                return ResourceManager.GetString("IDS_POOLS_HAVE_BEEN_OPENED", resourceCulture);
            }
        }
        
        internal static string IDS_PRESCAN_ENTER_DOC {
            get {
                return ResourceManager.GetString("IDS_PRESCAN_ENTER_DOC", resourceCulture);
            }
        }
        
        internal static string IDS_PREVIEW {
            get {
                return ResourceManager.GetString("IDS_PREVIEW", resourceCulture);
            }
        }
        
        internal static string IDS_PRINT_ERROR {
            get {
                return ResourceManager.GetString("IDS_PRINT_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_PRINT_MAHN_PAPER_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_PRINT_MAHN_PAPER_TOOLTIP", resourceCulture);
            }
        }

        internal static string IDS_PROGRAM_TOO_OLD {
            get {
                return ResourceManager.GetString("IDS_PROGRAM_TOO_OLD", resourceCulture);
            }
        }

        internal static string IDS_PROGRESS_CRXI_DOWNLOAD {
            get {
                return ResourceManager.GetString("IDS_PROGRESS_CRXI_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string IDS_PROGRESS_CRXI_INSTALL {
            get {
                return ResourceManager.GetString("IDS_PROGRESS_CRXI_INSTALL", resourceCulture);
            }
        }
        
        internal static string IDS_PROGRESS_FILE_DOWNLOAD {
            get {
                return ResourceManager.GetString("IDS_PROGRESS_FILE_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string IDS_PROGRESS_GHOST_DONWLOAD {
            get {
                return ResourceManager.GetString("IDS_PROGRESS_GHOST_DONWLOAD", resourceCulture);
            }
        }
        
        internal static string IDS_PROGRESS_GHOST_INSTALL {
            get {
                return ResourceManager.GetString("IDS_PROGRESS_GHOST_INSTALL", resourceCulture);
            }
        }
        
        internal static string IDS_PROGRESS_GHOSTSCRIPT {
            get {
                return ResourceManager.GetString("IDS_PROGRESS_GHOSTSCRIPT", resourceCulture);
            }
        }
        
        internal static string IDS_PROGRESS_INSTALL {
            get {
                return ResourceManager.GetString("IDS_PROGRESS_INSTALL", resourceCulture);
            }
        }
        
        internal static string IDS_PROGRESS_NET472_DOWNLOAD {
            get {
                return ResourceManager.GetString("IDS_PROGRESS_NET472_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string IDS_PROGRESS_NET472_INSTALL {
            get {
                return ResourceManager.GetString("IDS_PROGRESS_NET472_INSTALL", resourceCulture);
            }
        }
        
        internal static string IDS_QUARTER {
            get {
                return ResourceManager.GetString("IDS_QUARTER", resourceCulture);
            }
        }
        
        internal static string IDS_QUESTION {
            get {
                return ResourceManager.GetString("IDS_QUESTION", resourceCulture);
            }
        }
        
        internal static string IDS_QUIT_FULLSCREEN {
            get {
                return ResourceManager.GetString("IDS_QUIT_FULLSCREEN", resourceCulture);
            }
        }
        
        internal static string IDS_READING_BANK_IMPORT_FILE_TASK {
            get {
                return ResourceManager.GetString("IDS_READING_BANK_IMPORT_FILE_TASK", resourceCulture);
            }
        }
        
        internal static string IDS_READY {
            get {
                return ResourceManager.GetString("IDS_READY", resourceCulture);
            }
        }
        
        internal static string IDS_RECEIVED {
            get {
                return ResourceManager.GetString("IDS_RECEIVED", resourceCulture);
            }
        }
        
        internal static string IDS_RECEIVED_POOLS_DELETED {
            get {
                return ResourceManager.GetString("IDS_RECEIVED_POOLS_DELETED", resourceCulture);
            }
        }
        
        internal static string IDS_REGENERATE_KONTOAUSZUG {
            get {
                return ResourceManager.GetString("IDS_REGENERATE_KONTOAUSZUG", resourceCulture);
            }
        }
        
        internal static string IDS_REGENERATE_KONTOAUSZUG_QUESTION {
            get {
                return ResourceManager.GetString("IDS_REGENERATE_KONTOAUSZUG_QUESTION", resourceCulture);
            }
        }
        
        internal static string IDS_REMEMBER_USTVA {
            get {
                return ResourceManager.GetString("IDS_REMEMBER_USTVA", resourceCulture);
            }
        }
        
        internal static string IDS_REMINDER {
            get {
                return ResourceManager.GetString("IDS_REMINDER", resourceCulture);
            }
        }
        
        internal static string IDS_REORGAIZATION_IO_ERROR {
            get {
                return ResourceManager.GetString("IDS_REORGAIZATION_IO_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_REORGANIZATION_NEEDED {
            get {
                return ResourceManager.GetString("IDS_REORGANIZATION_NEEDED", resourceCulture);
            }
        }
        
        internal static string IDS_REORGANIZING_DB_TASK {
            get {
                return ResourceManager.GetString("IDS_REORGANIZING_DB_TASK", resourceCulture);
            }
        }
        
        internal static string IDS_REPLACE {
            get {
                return ResourceManager.GetString("IDS_REPLACE", resourceCulture);
            }
        }
        
        internal static string IDS_REPLACE_IBAN_WITH_CALCULATION_QUESTION {
            get {
                return ResourceManager.GetString("IDS_REPLACE_IBAN_WITH_CALCULATION_QUESTION", resourceCulture);
            }
        }
        
        internal static string IDS_REPLACE_PAGES_FROM {
            get {
                return ResourceManager.GetString("IDS_REPLACE_PAGES_FROM", resourceCulture);
            }
        }
        
        internal static string IDS_RESET_BUCHUNG_QUESTION {
            get {
                return ResourceManager.GetString("IDS_RESET_BUCHUNG_QUESTION", resourceCulture);
            }
        }
        
        internal static string IDS_RESET_DEMO {
            get {
                return ResourceManager.GetString("IDS_RESET_DEMO", resourceCulture);
            }
        }
        
        internal static string IDS_RESET_MAHNPOS_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_RESET_MAHNPOS_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_RESET_PASSWORD {
            get {
                return ResourceManager.GetString("IDS_RESET_PASSWORD", resourceCulture);
            }
        }
        
        internal static string IDS_RESET_PASSWORD_DEMO {
            get {
                return ResourceManager.GetString("IDS_RESET_PASSWORD_DEMO", resourceCulture);
            }
        }
        
        internal static string IDS_RESET_PASSWORD_ERROR {
            get {
                return ResourceManager.GetString("IDS_RESET_PASSWORD_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_RESET_PASSWORD_SUCCESSFULL {
            get {
                return ResourceManager.GetString("IDS_RESET_PASSWORD_SUCCESSFULL", resourceCulture);
            }
        }
        
        internal static string IDS_RESET_PASSWORD_TITLE {
            get {
                return ResourceManager.GetString("IDS_RESET_PASSWORD_TITLE", resourceCulture);
            }
        }
        
        internal static string IDS_RESTRICTED_POOL {
            get {
                return ResourceManager.GetString("IDS_RESTRICTED_POOL", resourceCulture);
            }
        }
        
        internal static string IDS_RIGHTS_ERROR {
            get {
                return ResourceManager.GetString("IDS_RIGHTS_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_RIGHTS_OF_NEW_USER {
            get {
                return ResourceManager.GetString("IDS_RIGHTS_OF_NEW_USER", resourceCulture);
            }
        }
        
        internal static string IDS_RIGHTS_OF_USER {
            get {
                return ResourceManager.GetString("IDS_RIGHTS_OF_USER", resourceCulture);
            }
        }
        
        internal static string IDS_SAVE {
            get {
                return ResourceManager.GetString("IDS_SAVE", resourceCulture);
            }
        }
        
        internal static string IDS_SAVE_ALL_OR_CURRENT_FILE {
            get {
                return ResourceManager.GetString("IDS_SAVE_ALL_OR_CURRENT_FILE", resourceCulture);
            }
        }
        
        internal static string IDS_SAVE_BUCHUNGEN_TASK {
            get {
                return ResourceManager.GetString("IDS_SAVE_BUCHUNGEN_TASK", resourceCulture);
            }
        }
        
        internal static string IDS_SAVE_CHANGES {
            get {
                return ResourceManager.GetString("IDS_SAVE_CHANGES", resourceCulture);
            }
        }
        
        internal static string IDS_SAVE_DATA_DONE {
            get {
                return ResourceManager.GetString("IDS_SAVE_DATA_DONE", resourceCulture);
            }
        }
        
        internal static string IDS_SAVE_IGNORED {
            get {
                return ResourceManager.GetString("IDS_SAVE_IGNORED", resourceCulture);
            }
        }
        
        internal static string IDS_SAVE_PERS_CONTACT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_SAVE_PERS_CONTACT_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_SAVE_SCAN_CHANGES_QUESTION {
            get {
                return ResourceManager.GetString("IDS_SAVE_SCAN_CHANGES_QUESTION", resourceCulture);
            }
        }
        
        internal static string IDS_SAVE_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_SAVE_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_SAVING_BANK_IMPORT_FILE_TASK {
            get {
                return ResourceManager.GetString("IDS_SAVING_BANK_IMPORT_FILE_TASK", resourceCulture);
            }
        }
        
        internal static string IDS_SAVING_FAKTURA_IMPORT_FILE_TASK {
            get {
                return ResourceManager.GetString("IDS_SAVING_FAKTURA_IMPORT_FILE_TASK", resourceCulture);
            }
        }
        
        internal static string IDS_SCAN_DLL_NOT_FOUND {
            get {
                return ResourceManager.GetString("IDS_SCAN_DLL_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string IDS_SCAN_DLL_NOT_FOUND_START_ERROR {
            get {
                return ResourceManager.GetString("IDS_SCAN_DLL_NOT_FOUND_START_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_SCAN_ERROR {
            get {
                return ResourceManager.GetString("IDS_SCAN_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_SCAN_MAHNPOS_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_SCAN_MAHNPOS_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_SCAN_NEXT_BANK_AUSZUG {
            get {
                return ResourceManager.GetString("IDS_SCAN_NEXT_BANK_AUSZUG", resourceCulture);
            }
        }
        
        internal static string IDS_SCAN_NEXT_BANK_AUSZUG_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_SCAN_NEXT_BANK_AUSZUG_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_SCAN_NEXT_KASSE_PAGE {
            get {
                return ResourceManager.GetString("IDS_SCAN_NEXT_KASSE_PAGE", resourceCulture);
            }
        }
        
        internal static string IDS_SCAN_NEXT_KASSE_PAGE_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_SCAN_NEXT_KASSE_PAGE_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_SCAN_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_SCAN_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_SEARCH_HOLE_YEAR {
            get {
                return ResourceManager.GetString("IDS_SEARCH_HOLE_YEAR", resourceCulture);
            }
        }
        
        internal static string IDS_SEARCH_RIGHTS_001 {
            get {
                return ResourceManager.GetString("IDS_SEARCH_RIGHTS_001", resourceCulture);
            }
        }
        
        internal static string IDS_SEARCH_RIGHTS_010 {
            get {
                return ResourceManager.GetString("IDS_SEARCH_RIGHTS_010", resourceCulture);
            }
        }
        
        internal static string IDS_SEARCH_RIGHTS_011 {
            get {
                return ResourceManager.GetString("IDS_SEARCH_RIGHTS_011", resourceCulture);
            }
        }
        
        internal static string IDS_SEARCH_RIGHTS_100 {
            get {
                return ResourceManager.GetString("IDS_SEARCH_RIGHTS_100", resourceCulture);
            }
        }
        
        internal static string IDS_SEARCH_RIGHTS_101 {
            get {
                return ResourceManager.GetString("IDS_SEARCH_RIGHTS_101", resourceCulture);
            }
        }
        
        internal static string IDS_SEARCH_RIGHTS_110 {
            get {
                return ResourceManager.GetString("IDS_SEARCH_RIGHTS_110", resourceCulture);
            }
        }
        
        internal static string IDS_SEARCH_RIGHTS_111 {
            get {
                return ResourceManager.GetString("IDS_SEARCH_RIGHTS_111", resourceCulture);
            }
        }
        
        internal static string IDS_SEARCH_RIGHTS_PAYMENTS {
            get {
                return ResourceManager.GetString("IDS_SEARCH_RIGHTS_PAYMENTS", resourceCulture);
            }
        }
        
        internal static string IDS_SEARCHING_BELEG_ARCHIV {
            get {
                return ResourceManager.GetString("IDS_SEARCHING_BELEG_ARCHIV", resourceCulture);
            }
        }
        
        internal static string IDS_SELECT_ARCHIV_IMPORT_FOLDER {
            get {
                return ResourceManager.GetString("IDS_SELECT_ARCHIV_IMPORT_FOLDER", resourceCulture);
            }
        }
        
        internal static string IDS_SELECT_ARCHIV_PATH {
            get {
                return ResourceManager.GetString("IDS_SELECT_ARCHIV_PATH", resourceCulture);
            }
        }
        
        internal static string IDS_SELECT_IMPORT_FILE {
            get {
                return ResourceManager.GetString("IDS_SELECT_IMPORT_FILE", resourceCulture);
            }
        }
        
        internal static string IDS_SELECT_IMPORT_FORMAT {
            get {
                return ResourceManager.GetString("IDS_SELECT_IMPORT_FORMAT", resourceCulture);
            }
        }
        
        internal static string IDS_SELECT_KASSE_ERROR {
            get {
                return ResourceManager.GetString("IDS_SELECT_KASSE_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_SELECT_MOVE_DATA {
            get {
                return ResourceManager.GetString("IDS_SELECT_MOVE_DATA", resourceCulture);
            }
        }
        
        internal static string IDS_SELECTED_OP_COUNT {
            get {
                return ResourceManager.GetString("IDS_SELECTED_OP_COUNT", resourceCulture);
            }
        }
        
        internal static string IDS_SELECTION_COUNT {
            get {
                return ResourceManager.GetString("IDS_SELECTION_COUNT", resourceCulture);
            }
        }
        
        internal static string IDS_SEND {
            get {
                return ResourceManager.GetString("IDS_SEND", resourceCulture);
            }
        }
        
        internal static string IDS_SEND_ALL_OR_CURRENT_FILE {
            get {
                return ResourceManager.GetString("IDS_SEND_ALL_OR_CURRENT_FILE", resourceCulture);
            }
        }
        
        internal static string IDS_SEND_BUGREPORT {
            get {
                return ResourceManager.GetString("IDS_SEND_BUGREPORT", resourceCulture);
            }
        }
        
        internal static string IDS_SEND_POOL_USING_DISK {
            get {
                return ResourceManager.GetString("IDS_SEND_POOL_USING_DISK", resourceCulture);
            }
        }
        
        internal static string IDS_SEND_SUCCESS {
            get {
                return ResourceManager.GetString("IDS_SEND_SUCCESS", resourceCulture);
            }
        }
        
        internal static string IDS_SEND_TO_FA {
            get {
                return ResourceManager.GetString("IDS_SEND_TO_FA", resourceCulture);
            }
        }
        
        internal static string IDS_SENDING_BUGREPORT_TASK {
            get {
                return ResourceManager.GetString("IDS_SENDING_BUGREPORT_TASK", resourceCulture);
            }
        }
        
        internal static string IDS_SENDING_DATA_TASK {
            get {
                return ResourceManager.GetString("IDS_SENDING_DATA_TASK", resourceCulture);
            }
        }
        
        internal static string IDS_SENDING_POOL_TASK {
            get {
                return ResourceManager.GetString("IDS_SENDING_POOL_TASK", resourceCulture);
            }
        }
        
        internal static string IDS_SEPARATE_X_DOCUMENTS {
            get {
                return ResourceManager.GetString("IDS_SEPARATE_X_DOCUMENTS", resourceCulture);
            }
        }
        
        internal static string IDS_SEPTEMBER {
            get {
                return ResourceManager.GetString("IDS_SEPTEMBER", resourceCulture);
            }
        }
        
        internal static string IDS_SERVER_ERROR {
            get {
                return ResourceManager.GetString("IDS_SERVER_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_SET_STATUS_CLOSED {
            get {
                return ResourceManager.GetString("IDS_SET_STATUS_CLOSED", resourceCulture);
            }
        }
        
        internal static string IDS_SET_STATUS_OPEN {
            get {
                return ResourceManager.GetString("IDS_SET_STATUS_OPEN", resourceCulture);
            }
        }
        
        internal static string IDS_SHUTDOWN_DIALOG_TEXT {
            get {
                return ResourceManager.GetString("IDS_SHUTDOWN_DIALOG_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_SHUTDOWN_ERROR {
            get {
                return ResourceManager.GetString("IDS_SHUTDOWN_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_SKONTO_FAELLIG_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_SKONTO_FAELLIG_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_SKONTO_PERCENT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_SKONTO_PERCENT_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_SMALL_POOL_TITLE {
            get {
                return ResourceManager.GetString("IDS_SMALL_POOL_TITLE", resourceCulture);
            }
        }
        
        internal static string IDS_SMALLINVOICE_API_TOKEN {
            get {
                return ResourceManager.GetString("IDS_SMALLINVOICE_API_TOKEN", resourceCulture);
            }
        }
        
        internal static string IDS_SMALLINVOICE_FALSE_API_TOKEN {
            get {
                return ResourceManager.GetString("IDS_SMALLINVOICE_FALSE_API_TOKEN", resourceCulture);
            }
        }
        
        internal static string IDS_SMALLINVOICE_FALSE_API_TOKEN_HEAD {
            get {
                return ResourceManager.GetString("IDS_SMALLINVOICE_FALSE_API_TOKEN_HEAD", resourceCulture);
            }
        }
        
        internal static string IDS_SOLL_HABEN {
            get {
                return ResourceManager.GetString("IDS_SOLL_HABEN", resourceCulture);
            }
        }
        
        internal static string IDS_SPLIT_LINE_ERROR {
            get {
                return ResourceManager.GetString("IDS_SPLIT_LINE_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_SPLIT_NOT_NULL {
            get {
                return ResourceManager.GetString("IDS_SPLIT_NOT_NULL", resourceCulture);
            }
        }
        
        internal static string IDS_SPLIT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_SPLIT_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_SPLITT_ADVICE {
            get {
                return ResourceManager.GetString("IDS_SPLITT_ADVICE", resourceCulture);
            }
        }
        
        internal static string IDS_STAMMDATEN_IMPORT_ERROR_KONTO {
            get {
                return ResourceManager.GetString("IDS_STAMMDATEN_IMPORT_ERROR_KONTO", resourceCulture);
            }
        }
        
        internal static string IDS_STAMMDATEN_IMPORT_ERRORS_FOUND {
            get {
                return ResourceManager.GetString("IDS_STAMMDATEN_IMPORT_ERRORS_FOUND", resourceCulture);
            }
        }
        
        internal static string IDS_STANDARD_POOL_NAME {
            get {
                return ResourceManager.GetString("IDS_STANDARD_POOL_NAME", resourceCulture);
            }
        }
        
        internal static string IDS_STAPEL_IMPORT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_STAPEL_IMPORT_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_START_INITIAL_DOWNLOAD {
            get {
                return ResourceManager.GetString("IDS_START_INITIAL_DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string IDS_START_INITIALIZING_FROM_DISK {
            get {
                return ResourceManager.GetString("IDS_START_INITIALIZING_FROM_DISK", resourceCulture);
            }
        }
        
        internal static string IDS_START_SALDO {
            get {
                return ResourceManager.GetString("IDS_START_SALDO", resourceCulture);
            }
        }
        
        internal static string IDS_START_SENDING_POOLS {
            get {
                return ResourceManager.GetString("IDS_START_SENDING_POOLS", resourceCulture);
            }
        }
        
        internal static string IDS_START_TEST_IMPORT {
            get {
                return ResourceManager.GetString("IDS_START_TEST_IMPORT", resourceCulture);
            }
        }
        
        internal static string IDS_START_UPDATE {
            get {
                return ResourceManager.GetString("IDS_START_UPDATE", resourceCulture);
            }
        }
        
        internal static string IDS_STARTING_BUG_REPORT {
            get {
                return ResourceManager.GetString("IDS_STARTING_BUG_REPORT", resourceCulture);
            }
        }
        
        internal static string IDS_STRINGSDLL_NOT_FOUND {
            get {
                return ResourceManager.GetString("IDS_STRINGSDLL_NOT_FOUND", resourceCulture);
            }
        }
        
        internal static string IDS_SUCCESS {
            get {
                return ResourceManager.GetString("IDS_SUCCESS", resourceCulture);
            }
        }
        
        internal static string IDS_SUCCESSFULL_IMPORTED {
            get {
                return ResourceManager.GetString("IDS_SUCCESSFULL_IMPORTED", resourceCulture);
            }
        }
        
        internal static string IDS_SUCCESSFULL_TEST_FAKTURA_IMPORT {
            get {
                return ResourceManager.GetString("IDS_SUCCESSFULL_TEST_FAKTURA_IMPORT", resourceCulture);
            }
        }
        
        internal static string IDS_SUCCESSFULL_TEST_IMPORT {
            get {
                return ResourceManager.GetString("IDS_SUCCESSFULL_TEST_IMPORT", resourceCulture);
            }
        }
        
        internal static string IDS_SUCCESSFULL_TEST_STAMMDATEN_IMPORT {
            get {
                return ResourceManager.GetString("IDS_SUCCESSFULL_TEST_STAMMDATEN_IMPORT", resourceCulture);
            }
        }
        
        internal static string IDS_SUM {
            get {
                return ResourceManager.GetString("IDS_SUM", resourceCulture);
            }
        }
        
        internal static string IDS_SUM_ALL_OP {
            get {
                return ResourceManager.GetString("IDS_SUM_ALL_OP", resourceCulture);
            }
        }
        
        internal static string IDS_SUM_BELEG {
            get {
                return ResourceManager.GetString("IDS_SUM_BELEG", resourceCulture);
            }
        }
        
        internal static string IDS_SUM_USTVA {
            get {
                return ResourceManager.GetString("IDS_SUM_USTVA", resourceCulture);
            }
        }
        
        internal static string IDS_TAB_ERLOESKONTEN {
            get {
                return ResourceManager.GetString("IDS_TAB_ERLOESKONTEN", resourceCulture);
            }
        }
        
        internal static string IDS_TAB_FINANZKONTEN {
            get {
                return ResourceManager.GetString("IDS_TAB_FINANZKONTEN", resourceCulture);
            }
        }
        
        internal static string IDS_TAB_KOSTENKONTEN {
            get {
                return ResourceManager.GetString("IDS_TAB_KOSTENKONTEN", resourceCulture);
            }
        }
        
        internal static string IDS_TAB_KUNDEN {
            get {
                return ResourceManager.GetString("IDS_TAB_KUNDEN", resourceCulture);
            }
        }
        
        internal static string IDS_TAB_LIEFERANTEN {
            get {
                return ResourceManager.GetString("IDS_TAB_LIEFERANTEN", resourceCulture);
            }
        }
        
        internal static string IDS_TAB_SONSTIGE {
            get {
                return ResourceManager.GetString("IDS_TAB_SONSTIGE", resourceCulture);
            }
        }
        
        internal static string IDS_TASK_NOT_COMPLETE_BECAUSE_SOMEONE_IS_SENDING {
            get {
                return ResourceManager.GetString("IDS_TASK_NOT_COMPLETE_BECAUSE_SOMEONE_IS_SENDING", resourceCulture);
            }
        }
        
        internal static string IDS_TAX_PERCENT_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_TAX_PERCENT_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_TAX_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_TAX_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_TEMPLATE_IS_EMPTY {
            get {
                return ResourceManager.GetString("IDS_TEMPLATE_IS_EMPTY", resourceCulture);
            }
        }
        
        internal static string IDS_TEMPLATE_NAME_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("IDS_TEMPLATE_NAME_ALREADY_EXISTS", resourceCulture);
            }
        }
        
        internal static string IDS_TEMPLATE_POSTFIX {
            get {
                return ResourceManager.GetString("IDS_TEMPLATE_POSTFIX", resourceCulture);
            }
        }
        
        internal static string IDS_TEMPLATE_TEXT_HAS_POSTFIX {
            get {
                return ResourceManager.GetString("IDS_TEMPLATE_TEXT_HAS_POSTFIX", resourceCulture);
            }
        }
        
        internal static string IDS_TEMPLATES_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_TEMPLATES_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_THANKS {
            get {
                return ResourceManager.GetString("IDS_THANKS", resourceCulture);
            }
        }
        
        internal static string IDS_TO_FEW_OP_MATCHING {
            get {
                return ResourceManager.GetString("IDS_TO_FEW_OP_MATCHING", resourceCulture);
            }
        }
        
        internal static string IDS_TO_MUCH_OP_MATCHING {
            get {
                return ResourceManager.GetString("IDS_TO_MUCH_OP_MATCHING", resourceCulture);
            }
        }
        
        internal static string IDS_TOCR_BLOCKED_PROCESS {
            get {
                return ResourceManager.GetString("IDS_TOCR_BLOCKED_PROCESS", resourceCulture);
            }
        }
        
        internal static string IDS_TOCR_EXPIRED_LIC {
            get {
                return ResourceManager.GetString("IDS_TOCR_EXPIRED_LIC", resourceCulture);
            }
        }
        
        internal static string IDS_TOCR_FAILED_PDF {
            get {
                return ResourceManager.GetString("IDS_TOCR_FAILED_PDF", resourceCulture);
            }
        }
        
        internal static string IDS_TOO_FAR_PERIODE {
            get {
                return ResourceManager.GetString("IDS_TOO_FAR_PERIODE", resourceCulture);
            }
        }
        
        internal static string IDS_TOO_MANY_EDIFACT_PAYMENTS {
            get {
                return ResourceManager.GetString("IDS_TOO_MANY_EDIFACT_PAYMENTS", resourceCulture);
            }
        }
        
        internal static string IDS_TOO_MUCH_IN_KS {
            get {
                return ResourceManager.GetString("IDS_TOO_MUCH_IN_KS", resourceCulture);
            }
        }
        
        internal static string IDS_TOO_MUCH_IN_SPLIT {
            get {
                return ResourceManager.GetString("IDS_TOO_MUCH_IN_SPLIT", resourceCulture);
            }
        }
        
        internal static string IDS_UNDO_ADDED_BELEGE_QUESTION {
            get {
                return ResourceManager.GetString("IDS_UNDO_ADDED_BELEGE_QUESTION", resourceCulture);
            }
        }
        
        internal static string IDS_UNEXPECTED_ERROR {
            get {
                return ResourceManager.GetString("IDS_UNEXPECTED_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_PLEASE_SELECT_TAX {
            get {
                return ResourceManager.GetString("IDS_PLEASE_SELECT_TAX", resourceCulture);
            }
        }
        
        internal static string IDS_POOL_ALREADY_OPENED {
            get {
                return ResourceManager.GetString("IDS_POOL_ALREADY_OPENED", resourceCulture);
            }
        }
        
        internal static string IDS_POOL_AVAILABLE_DISK {
            get {
                return ResourceManager.GetString("IDS_POOL_AVAILABLE_DISK", resourceCulture);
            }
        }
        
        internal static string IDS_POOL_AVAILABLE_ONLINE {
            get {
                return ResourceManager.GetString("IDS_POOL_AVAILABLE_ONLINE", resourceCulture);
            }
        }
        
        internal static string IDS_POOL_HAS_BEEN_OPENED {
            get {
                return ResourceManager.GetString("IDS_POOL_HAS_BEEN_OPENED", resourceCulture);
            }
        }
        
        internal static string IDS_POOL_HAS_BEEN_SEND_ALREADY {
            get {
                return ResourceManager.GetString("IDS_POOL_HAS_BEEN_SEND_ALREADY", resourceCulture);
            }
        }
    }
}
