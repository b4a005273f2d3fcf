namespace Lanvitra.Basis.Resources {
    internal partial class Res_DE {
        
        internal static string IDS_UNKNOWN_ERROR {
            get {
                return ResourceManager.GetString("IDS_UNKNOWN_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_UNKNOWN_FILE_FORMAT {
            get {
                return ResourceManager.GetString("IDS_UNKNOWN_FILE_FORMAT", resourceCulture);
            }
        }
        
        internal static string IDS_UPDATE_NOT_FOUND_ON_SERVER {
            get {
                return ResourceManager.GetString("IDS_UPDATE_NOT_FOUND_ON_SERVER", resourceCulture);
            }
        }
        
        internal static string IDS_UPDATE_OPS_TASK {
            get {
                return ResourceManager.GetString("IDS_UPDATE_OPS_TASK", resourceCulture);
            }
        }
        
        internal static string IDS_UPLOAD_BUGREPORT_TASK {
            get {
                return ResourceManager.GetString("IDS_UPLOAD_BUGREPORT_TASK", resourceCulture);
            }
        }
        
        internal static string IDS_UPLOAD_POOL_MD5_ERROR {
            get {
                return ResourceManager.GetString("IDS_UPLOAD_POOL_MD5_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_USER_CANCELED_RECEIVE_DATA {
            get {
                return ResourceManager.GetString("IDS_USER_CANCELED_RECEIVE_DATA", resourceCulture);
            }
        }
        
        internal static string IDS_USER_CANCELED_SEND_DATA {
            get {
                return ResourceManager.GetString("IDS_USER_CANCELED_SEND_DATA", resourceCulture);
            }
        }
        
        internal static string IDS_USTVA {
            get {
                return ResourceManager.GetString("IDS_USTVA", resourceCulture);
            }
        }
        
        internal static string IDS_USTVA_ALREADY_IN_OP {
            get {
                return ResourceManager.GetString("IDS_USTVA_ALREADY_IN_OP", resourceCulture);
            }
        }
        
        internal static string IDS_USTVA_PAYDIALOG_LABEL1 {
            get {
                return ResourceManager.GetString("IDS_USTVA_PAYDIALOG_LABEL1", resourceCulture);
            }
        }
        
        internal static string IDS_USTVA_SEND {
            get {
                return ResourceManager.GetString("IDS_USTVA_SEND", resourceCulture);
            }
        }
        
        internal static string IDS_VRNETWORLD_INFO {
            get {
                return ResourceManager.GetString("IDS_VRNETWORLD_INFO", resourceCulture);
            }
        }
        
        internal static string IDS_WARNING {
            get {
                return ResourceManager.GetString("IDS_WARNING", resourceCulture);
            }
        }
        
        internal static string IDS_WELCOME {
            get {
                return ResourceManager.GetString("IDS_WELCOME", resourceCulture);
            }
        }
        
        internal static string IDS_WRONG_ACCOUNT {
            get {
                return ResourceManager.GetString("IDS_WRONG_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string IDS_WRONG_KASSE_POOL_SELECTED {
            get {
                return ResourceManager.GetString("IDS_WRONG_KASSE_POOL_SELECTED", resourceCulture);
            }
        }
        
        internal static string IDS_WRONG_LICENCE_CODE {
            get {
                return ResourceManager.GetString("IDS_WRONG_LICENCE_CODE", resourceCulture);
            }
        }
        
        internal static string IDS_WRONG_PASSWORD {
            get {
                return ResourceManager.GetString("IDS_WRONG_PASSWORD", resourceCulture);
            }
        }
        
        internal static string IDS_WRONG_USERNAME {
            get {
                return ResourceManager.GetString("IDS_WRONG_USERNAME", resourceCulture);
            }
        }
        
        internal static string IDS_X_BELEGE_COPIED {
            get {
                return ResourceManager.GetString("IDS_X_BELEGE_COPIED", resourceCulture);
            }
        }
        
        internal static string IDS_X_GUT_AN_KUNDE_IMPORTED {
            get {
                return ResourceManager.GetString("IDS_X_GUT_AN_KUNDE_IMPORTED", resourceCulture);
            }
        }
        
        internal static string IDS_X_GUT_VON_LIEF_IMPORTED {
            get {
                return ResourceManager.GetString("IDS_X_GUT_VON_LIEF_IMPORTED", resourceCulture);
            }
        }
        
        internal static string IDS_X_KASSE_IMPORTED {
            get {
                return ResourceManager.GetString("IDS_X_KASSE_IMPORTED", resourceCulture);
            }
        }
        
        internal static string IDS_X_RECH_AN_KUNDE_IMPORTED {
            get {
                return ResourceManager.GetString("IDS_X_RECH_AN_KUNDE_IMPORTED", resourceCulture);
            }
        }
        
        internal static string IDS_X_RECH_VON_LIEF_IMPORTED {
            get {
                return ResourceManager.GetString("IDS_X_RECH_VON_LIEF_IMPORTED", resourceCulture);
            }
        }
        
        internal static string IDS_X_SONSTIGE_IMPORTED {
            get {
                return ResourceManager.GetString("IDS_X_SONSTIGE_IMPORTED", resourceCulture);
            }
        }
        
        internal static string IDS_X_VOLL_IMPORTED {
            get {
                return ResourceManager.GetString("IDS_X_VOLL_IMPORTED", resourceCulture);
            }
        }
        
        internal static string IDS_XP_SP_WARNING {
            get {
                return ResourceManager.GetString("IDS_XP_SP_WARNING", resourceCulture);
            }
        }
        
        internal static string IDS_XP_SUPPORT_END {
            get {
                return ResourceManager.GetString("IDS_XP_SUPPORT_END", resourceCulture);
            }
        }
        
        internal static string IDS_YEAR {
            get {
                return ResourceManager.GetString("IDS_YEAR", resourceCulture);
            }
        }
        
        internal static string IDS_ZAHLUNG_PREFIX {
            get {
                return ResourceManager.GetString("IDS_ZAHLUNG_PREFIX", resourceCulture);
            }
        }
        
        internal static string IDS_ZUGANG_TOOLTIP {
            get {
                return ResourceManager.GetString("IDS_ZUGANG_TOOLTIP", resourceCulture);
            }
        }
        
        internal static string IDS_ZUGFeRD {
            get {
                return ResourceManager.GetString("IDS_ZUGFeRD", resourceCulture);
            }
        }
    }
}
