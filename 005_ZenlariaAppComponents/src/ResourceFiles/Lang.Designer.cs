namespace Zenlaria.App.Components.ResourceFiles {
    
    
    public partial class Lang {
        
        /// <summary>
        ///   Looks up a localized string similar to Verified.
        /// </summary>
        public static string workflow_steps_ofacverification__verified {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification__verified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Upload.
        /// </summary>
        public static string workflow_steps_ofacverification_current_upload {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_current_upload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Upload.
        /// </summary>
        public static string workflow_steps_ofacverification_new_upload {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_new_upload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OFAC Verified.
        /// </summary>
        public static string workflow_steps_ofacverification_ofac_verified {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_ofac_verified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Previous Upload.
        /// </summary>
        public static string workflow_steps_ofacverification_previous_upload {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_previous_upload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to False.
        /// </summary>
        public static string workflow_steps_ofacverification_verified_false {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_verified_false", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual.
        /// </summary>
        public static string workflow_steps_ofacverification_verified_manual {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_verified_manual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True.
        /// </summary>
        public static string workflow_steps_ofacverification_verified_true {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_verified_true", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Whitelist.
        /// </summary>
        public static string workflow_steps_ofacverification_whitelist {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_whitelist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item.
        /// </summary>
        public static string workflow_steps_option_item {
            get {
                return ResourceManager.GetString("workflow_steps_option_item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continue.
        /// </summary>
        public static string workflow_timer_continue_session {
            get {
                return ResourceManager.GetString("workflow_timer_continue_session", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expires in.
        /// </summary>
        public static string workflow_timer_expire_in {
            get {
                return ResourceManager.GetString("workflow_timer_expire_in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seconds.
        /// </summary>
        public static string workflow_timer_seconds {
            get {
                return ResourceManager.GetString("workflow_timer_seconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WU Payment Exceptions.
        /// </summary>
        public static string WU_Payment_Exceptions {
            get {
                return ResourceManager.GetString("WU Payment Exceptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone Manager.
        /// </summary>
        public static string Zone_Manager {
            get {
                return ResourceManager.GetString("Zone Manager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zones.
        /// </summary>
        public static string Zones {
            get {
                return ResourceManager.GetString("Zones", resourceCulture);
            }
        }
    }
}
