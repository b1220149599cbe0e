namespace Zenlaria.Shared.Api.Models.ResourceFiles {
    public partial class Lang {
        
        public static string workflow_step_spousalconsent_city_maxlength {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_city_maxlength", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_city_required {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_city_required", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_firstname {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_firstname", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_firstname_maxlength {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_firstname_maxlength", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_firstname_required {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_firstname_required", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_ismarried {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_ismarried", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_lastname {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_lastname", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_lastname_maxlength {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_lastname_maxlength", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_lastname_required {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_lastname_required", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_save {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_save", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_sharedaddress {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_sharedaddress", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_state {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_state", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_state_required {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_state_required", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_zip_maxlength {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_zip_maxlength", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_zip_required {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_zip_required", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_zipcode {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_zipcode", resourceCulture);
            }
        }
        
        public static string workflow_step_status {
            get {
                return ResourceManager.GetString("workflow_step_status", resourceCulture);
            }
        }
        
        public static string workflow_steps_bank_verification {
            get {
                return ResourceManager.GetString("workflow_steps_bank_verification", resourceCulture);
            }
        }
        
        public static string workflow_steps_bank_verification_document_verified {
            get {
                return ResourceManager.GetString("workflow_steps_bank_verification_document_verified", resourceCulture);
            }
        }
        
        public static string workflow_steps_bank_verification_document_verified_infotext {
            get {
                return ResourceManager.GetString("workflow_steps_bank_verification_document_verified_infotext", resourceCulture);
            }
        }
        
        public static string workflow_steps_customercontact_contactmethod_header {
            get {
                return ResourceManager.GetString("workflow_steps_customercontact_contactmethod_header", resourceCulture);
            }
        }
        
        public static string workflow_steps_customercontact_didcommunication_header {
            get {
                return ResourceManager.GetString("workflow_steps_customercontact_didcommunication_header", resourceCulture);
            }
        }
        
        public static string workflow_steps_customercontact_verificationmethod_call {
            get {
                return ResourceManager.GetString("workflow_steps_customercontact_verificationmethod_call", resourceCulture);
            }
        }
        
        public static string workflow_steps_customercontact_verificationmethod_chat {
            get {
                return ResourceManager.GetString("workflow_steps_customercontact_verificationmethod_chat", resourceCulture);
            }
        }
        
        public static string workflow_steps_customercontact_verificationmethod_defaulttext {
            get {
                return ResourceManager.GetString("workflow_steps_customercontact_verificationmethod_defaulttext", resourceCulture);
            }
        }
        
        public static string workflow_steps_customercontact_verificationmethod_email {
            get {
                return ResourceManager.GetString("workflow_steps_customercontact_verificationmethod_email", resourceCulture);
            }
        }
        
        public static string workflow_steps_customercontact_verificationmethod_text {
            get {
                return ResourceManager.GetString("workflow_steps_customercontact_verificationmethod_text", resourceCulture);
            }
        }
        
        public static string workflow_steps_datainput_datatype_dropdown {
            get {
                return ResourceManager.GetString("workflow_steps_datainput_datatype_dropdown", resourceCulture);
            }
        }
        
        public static string workflow_steps_datainput_datatype_error {
            get {
                return ResourceManager.GetString("workflow_steps_datainput_datatype_error", resourceCulture);
            }
        }
        
        public static string workflow_steps_datainput_datatype_none {
            get {
                return ResourceManager.GetString("workflow_steps_datainput_datatype_none", resourceCulture);
            }
        }
        
        public static string workflow_steps_document_verification {
            get {
                return ResourceManager.GetString("workflow_steps_document_verification", resourceCulture);
            }
        }
        
        public static string workflow_steps_employmentandincomeverification_details_verified {
            get {
                return ResourceManager.GetString("workflow_steps_employmentandincomeverification_details_verified", resourceCulture);
            }
        }
        
        public static string workflow_steps_employmentandincomeverification_lastnext_paydate {
            get {
                return ResourceManager.GetString("workflow_steps_employmentandincomeverification_lastnext_paydate", resourceCulture);
            }
        }
        
        public static string workflow_steps_employmentandincomeverification_lastpaystubdate {
            get {
                return ResourceManager.GetString("workflow_steps_employmentandincomeverification_lastpaystubdate", resourceCulture);
            }
        }
        
        public static string workflow_steps_employmentandincomeverification_payamount {
            get {
                return ResourceManager.GetString("workflow_steps_employmentandincomeverification_payamount", resourceCulture);
            }
        }
        
        public static string workflow_steps_employmentandincomeverification_payfrequency {
            get {
                return ResourceManager.GetString("workflow_steps_employmentandincomeverification_payfrequency", resourceCulture);
            }
        }
        
        public static string workflow_steps_employmentandincomeverification_selectall {
            get {
                return ResourceManager.GetString("workflow_steps_employmentandincomeverification_selectall", resourceCulture);
            }
        }
        
        public static string workflow_steps_employmentandincomeverification_source_verified {
            get {
                return ResourceManager.GetString("workflow_steps_employmentandincomeverification_source_verified", resourceCulture);
            }
        }
        
        public static string workflow_steps_employmentandincomeverification_update_employer {
            get {
                return ResourceManager.GetString("workflow_steps_employmentandincomeverification_update_employer", resourceCulture);
            }
        }
        
        public static string workflow_steps_employmentandincomeverification_yes {
            get {
                return ResourceManager.GetString("workflow_steps_employmentandincomeverification_yes", resourceCulture);
            }
        }
        
        public static string workflow_steps_generic_data_input {
            get {
                return ResourceManager.GetString("workflow_steps_generic_data_input", resourceCulture);
            }
        }
        
        public static string workflow_steps_generic_topic {
            get {
                return ResourceManager.GetString("workflow_steps_generic_topic", resourceCulture);
            }
        }
        
        public static string workflow_steps_genericdatainput_datatype_customfields {
            get {
                return ResourceManager.GetString("workflow_steps_genericdatainput_datatype_customfields", resourceCulture);
            }
        }
        
        public static string workflow_steps_genericdatainput_datatype_generic {
            get {
                return ResourceManager.GetString("workflow_steps_genericdatainput_datatype_generic", resourceCulture);
            }
        }
        
        public static string workflow_steps_genericdatainput_datatype_numeric {
            get {
                return ResourceManager.GetString("workflow_steps_genericdatainput_datatype_numeric", resourceCulture);
            }
        }
        
        public static string workflow_steps_genericdatainput_datatype_text {
            get {
                return ResourceManager.GetString("workflow_steps_genericdatainput_datatype_text", resourceCulture);
            }
        }
        
        public static string workflow_steps_loansingingstatus_removaldeferral {
            get {
                return ResourceManager.GetString("workflow_steps_loansingingstatus_removaldeferral", resourceCulture);
            }
        }
        
        public static string workflow_steps_mlaverification__verified {
            get {
                return ResourceManager.GetString("workflow_steps_mlaverification__verified", resourceCulture);
            }
        }
        
        public static string workflow_steps_mlaverification_current_upload {
            get {
                return ResourceManager.GetString("workflow_steps_mlaverification_current_upload", resourceCulture);
            }
        }
        
        public static string workflow_steps_mlaverification_mla_verified {
            get {
                return ResourceManager.GetString("workflow_steps_mlaverification_mla_verified", resourceCulture);
            }
        }
        
        public static string workflow_steps_mlaverification_new_upload {
            get {
                return ResourceManager.GetString("workflow_steps_mlaverification_new_upload", resourceCulture);
            }
        }
        
        public static string workflow_steps_mlaverification_previous_upload {
            get {
                return ResourceManager.GetString("workflow_steps_mlaverification_previous_upload", resourceCulture);
            }
        }
        
        public static string workflow_steps_mlaverification_verified_false {
            get {
                return ResourceManager.GetString("workflow_steps_mlaverification_verified_false", resourceCulture);
            }
        }
        
        public static string workflow_steps_mlaverification_verified_manual {
            get {
                return ResourceManager.GetString("workflow_steps_mlaverification_verified_manual", resourceCulture);
            }
        }
        
        public static string workflow_steps_mlaverification_verified_true {
            get {
                return ResourceManager.GetString("workflow_steps_mlaverification_verified_true", resourceCulture);
            }
        }
        
        public static string workflow_steps_ofacverification__verified {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification__verified", resourceCulture);
            }
        }
        
        public static string workflow_steps_ofacverification_current_upload {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_current_upload", resourceCulture);
            }
        }
        
        public static string workflow_steps_ofacverification_new_upload {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_new_upload", resourceCulture);
            }
        }
        
        public static string workflow_steps_ofacverification_ofac_verified {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_ofac_verified", resourceCulture);
            }
        }
        
        public static string workflow_steps_ofacverification_previous_upload {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_previous_upload", resourceCulture);
            }
        }
        
        public static string workflow_steps_ofacverification_verified_false {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_verified_false", resourceCulture);
            }
        }
        
        public static string workflow_steps_ofacverification_verified_manual {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_verified_manual", resourceCulture);
            }
        }
        
        public static string workflow_steps_ofacverification_verified_true {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_verified_true", resourceCulture);
            }
        }
        
        public static string workflow_steps_ofacverification_whitelist {
            get {
                return ResourceManager.GetString("workflow_steps_ofacverification_whitelist", resourceCulture);
            }
        }
        
        public static string workflow_steps_option_item {
            get {
                return ResourceManager.GetString("workflow_steps_option_item", resourceCulture);
            }
        }
        
        public static string workflow_steps_property_verification_step_verified {
            get {
                return ResourceManager.GetString("workflow_steps_property_verification_step_verified", resourceCulture);
            }
        }
        
        public static string workflow_steps_property_verification_update_notification {
            get {
                return ResourceManager.GetString("workflow_steps_property_verification_update_notification", resourceCulture);
            }
        }
        
        public static string workflow_timer_continue_session {
            get {
                return ResourceManager.GetString("workflow_timer_continue_session", resourceCulture);
            }
        }
        
        public static string workflow_timer_expire_in {
            get {
                return ResourceManager.GetString("workflow_timer_expire_in", resourceCulture);
            }
        }
        
        public static string workflow_timer_seconds {
            get {
                return ResourceManager.GetString("workflow_timer_seconds", resourceCulture);
            }
        }
        
        public static string WU_Payment_Exceptions {
            get {
                return ResourceManager.GetString("WU Payment Exceptions", resourceCulture);
            }
        }
        
        public static string Zone_Manager {
            get {
                return ResourceManager.GetString("Zone Manager", resourceCulture);
            }
        }
        
        public static string Zones {
            get {
                return ResourceManager.GetString("Zones", resourceCulture);
            }
        }
    }
}
