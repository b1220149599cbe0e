namespace Zenlaria.Shared.Api.Models.ResourceFiles {
    public partial class Lang {
        
        public static string customer_info_phone_number {
            get {
                return ResourceManager.GetString("customer_info_phone_number", resourceCulture);
            }
        }
        
        public static string customer_info_preferred_timezone {
            get {
                return ResourceManager.GetString("customer_info_preferred_timezone", resourceCulture);
            }
        }
        
        public static string customer_info_previous {
            get {
                return ResourceManager.GetString("customer_info_previous", resourceCulture);
            }
        }
        
        public static string customer_info_previous_system_customer_id {
            get {
                return ResourceManager.GetString("customer_info_previous_system_customer_id", resourceCulture);
            }
        }
        
        public static string customer_info_previous_system_loan_id {
            get {
                return ResourceManager.GetString("customer_info_previous_system_loan_id", resourceCulture);
            }
        }
        
        public static string customer_info_primary_bank_act {
            get {
                return ResourceManager.GetString("customer_info_primary_bank_act", resourceCulture);
            }
        }
        
        public static string customer_info_primary_phone_no {
            get {
                return ResourceManager.GetString("customer_info_primary_phone_no", resourceCulture);
            }
        }
        
        public static string customer_info_public_id {
            get {
                return ResourceManager.GetString("customer_info_public_id", resourceCulture);
            }
        }
        
        public static string customer_info_public_loan_id {
            get {
                return ResourceManager.GetString("customer_info_public_loan_id", resourceCulture);
            }
        }
        
        public static string customer_info_race {
            get {
                return ResourceManager.GetString("customer_info_race", resourceCulture);
            }
        }
        
        public static string customer_info_race1 {
            get {
                return ResourceManager.GetString("customer_info_race1", resourceCulture);
            }
        }
        
        public static string customer_info_referral_id {
            get {
                return ResourceManager.GetString("customer_info_referral_id", resourceCulture);
            }
        }
        
        public static string customer_info_referred_by {
            get {
                return ResourceManager.GetString("customer_info_referred_by", resourceCulture);
            }
        }
        
        public static string customer_info_referred_by_id {
            get {
                return ResourceManager.GetString("customer_info_referred_by_id", resourceCulture);
            }
        }
        
        public static string customer_info_referred_by_id1 {
            get {
                return ResourceManager.GetString("customer_info_referred_by_id1", resourceCulture);
            }
        }
        
        public static string customer_info_scan_military_order {
            get {
                return ResourceManager.GetString("customer_info_scan_military_order", resourceCulture);
            }
        }
        
        public static string customer_info_sex {
            get {
                return ResourceManager.GetString("customer_info_sex", resourceCulture);
            }
        }
        
        public static string customer_info_sex1 {
            get {
                return ResourceManager.GetString("customer_info_sex1", resourceCulture);
            }
        }
        
        public static string customer_info_sin {
            get {
                return ResourceManager.GetString("customer_info_sin", resourceCulture);
            }
        }
        
        public static string customer_info_ssn {
            get {
                return ResourceManager.GetString("customer_info_ssn", resourceCulture);
            }
        }
        
        public static string customer_info_ssn_itin {
            get {
                return ResourceManager.GetString("customer_info_ssn_itin", resourceCulture);
            }
        }
        
        public static string customer_info_state {
            get {
                return ResourceManager.GetString("customer_info_state", resourceCulture);
            }
        }
        
        public static string customer_info_status {
            get {
                return ResourceManager.GetString("customer_info_status", resourceCulture);
            }
        }
        
        public static string customer_info_store {
            get {
                return ResourceManager.GetString("customer_info_store", resourceCulture);
            }
        }
        
        public static string customer_info_suffix {
            get {
                return ResourceManager.GetString("customer_info_suffix", resourceCulture);
            }
        }
        
        public static string customer_info_time_in_us {
            get {
                return ResourceManager.GetString("customer_info_time_in_us", resourceCulture);
            }
        }
        
        public static string customer_info_type_of_business {
            get {
                return ResourceManager.GetString("customer_info_type_of_business", resourceCulture);
            }
        }
        
        public static string customer_info_updated {
            get {
                return ResourceManager.GetString("customer_info_updated", resourceCulture);
            }
        }
        
        public static string customer_info_updated_by {
            get {
                return ResourceManager.GetString("customer_info_updated_by", resourceCulture);
            }
        }
        
        public static string customer_info_veritec_id {
            get {
                return ResourceManager.GetString("customer_info_veritec_id", resourceCulture);
            }
        }
        
        public static string customer_info_weight {
            get {
                return ResourceManager.GetString("customer_info_weight", resourceCulture);
            }
        }
        
        public static string customer_info_weight1 {
            get {
                return ResourceManager.GetString("customer_info_weight1", resourceCulture);
            }
        }
        
        public static string customer_info_worker_comp_insurance {
            get {
                return ResourceManager.GetString("customer_info_worker_comp_insurance", resourceCulture);
            }
        }
        
        public static string customer_info_worker_comp_policy_amount {
            get {
                return ResourceManager.GetString("customer_info_worker_comp_policy_amount", resourceCulture);
            }
        }
        
        public static string customer_info_worker_comp_policy_renewal_date {
            get {
                return ResourceManager.GetString("customer_info_worker_comp_policy_renewal_date", resourceCulture);
            }
        }
        
        public static string customer_information_birthdate_required {
            get {
                return ResourceManager.GetString("customer_information_birthdate_required", resourceCulture);
            }
        }
        
        public static string customer_information_business_check_preferred_rate_required {
            get {
                return ResourceManager.GetString("customer_information_business_check_preferred_rate_required", resourceCulture);
            }
        }
        
        public static string customer_information_business_description_required {
            get {
                return ResourceManager.GetString("customer_information_business_description_required", resourceCulture);
            }
        }
        
        public static string customer_information_business_ein_required {
            get {
                return ResourceManager.GetString("customer_information_business_ein_required", resourceCulture);
            }
        }
        
        public static string customer_information_business_name_required {
            get {
                return ResourceManager.GetString("customer_information_business_name_required", resourceCulture);
            }
        }
        
        public static string customer_information_case_number_required {
            get {
                return ResourceManager.GetString("customer_information_case_number_required", resourceCulture);
            }
        }
        
        public static string customer_information_confirm_sin_required {
            get {
                return ResourceManager.GetString("customer_information_confirm_sin_required", resourceCulture);
            }
        }
        
        public static string customer_information_confirm_ssn_required {
            get {
                return ResourceManager.GetString("customer_information_confirm_ssn_required", resourceCulture);
            }
        }
        
        public static string customer_information_confirm_status_active_military {
            get {
                return ResourceManager.GetString("customer_information_confirm_status_active_military", resourceCulture);
            }
        }
        
        public static string customer_information_confirm_status_deceased {
            get {
                return ResourceManager.GetString("customer_information_confirm_status_deceased", resourceCulture);
            }
        }
        
        public static string customer_information_dba_required {
            get {
                return ResourceManager.GetString("customer_information_dba_required", resourceCulture);
            }
        }
        
        public static string customer_information_email_address_format {
            get {
                return ResourceManager.GetString("customer_information_email_address_format", resourceCulture);
            }
        }
        
        public static string customer_information_email_address_required {
            get {
                return ResourceManager.GetString("customer_information_email_address_required", resourceCulture);
            }
        }
        
        public static string customer_information_first_name_required {
            get {
                return ResourceManager.GetString("customer_information_first_name_required", resourceCulture);
            }
        }
        
        public static string customer_information_heard_about_reason_required {
            get {
                return ResourceManager.GetString("customer_information_heard_about_reason_required", resourceCulture);
            }
        }
        
        public static string customer_information_invalid_referrer_id {
            get {
                return ResourceManager.GetString("customer_information_invalid_referrer_id", resourceCulture);
            }
        }
        
        public static string customer_information_last_name_required {
            get {
                return ResourceManager.GetString("customer_information_last_name_required", resourceCulture);
            }
        }
        
        public static string customer_information_max_advance_loan_amount_required {
            get {
                return ResourceManager.GetString("customer_information_max_advance_loan_amount_required", resourceCulture);
            }
        }
        
        public static string customer_information_max_title_loan_amount_required {
            get {
                return ResourceManager.GetString("customer_information_max_title_loan_amount_required", resourceCulture);
            }
        }
        
        public static string customer_information_middle_name_required {
            get {
                return ResourceManager.GetString("customer_information_middle_name_required", resourceCulture);
            }
        }
        
        public static string customer_information_referral_id_required {
            get {
                return ResourceManager.GetString("customer_information_referral_id_required", resourceCulture);
            }
        }
        
        public static string customer_information_report {
            get {
                return ResourceManager.GetString("customer_information_report", resourceCulture);
            }
        }
        
        public static string customer_information_sin_required {
            get {
                return ResourceManager.GetString("customer_information_sin_required", resourceCulture);
            }
        }
        
        public static string customer_information_ssn_required {
            get {
                return ResourceManager.GetString("customer_information_ssn_required", resourceCulture);
            }
        }
        
        public static string customer_information_status_deceased_no_permission {
            get {
                return ResourceManager.GetString("customer_information_status_deceased_no_permission", resourceCulture);
            }
        }
        
        public static string customer_information_status_legal_no_permission {
            get {
                return ResourceManager.GetString("customer_information_status_legal_no_permission", resourceCulture);
            }
        }
        
        public static string customer_information_status_not_inactive {
            get {
                return ResourceManager.GetString("customer_information_status_not_inactive", resourceCulture);
            }
        }
        
        public static string customer_information_status_required {
            get {
                return ResourceManager.GetString("customer_information_status_required", resourceCulture);
            }
        }
        
        public static string customer_information_store_required {
            get {
                return ResourceManager.GetString("customer_information_store_required", resourceCulture);
            }
        }
        
        public static string customer_information_suffix_required {
            get {
                return ResourceManager.GetString("customer_information_suffix_required", resourceCulture);
            }
        }
        
        public static string customer_information_type_of_business_required {
            get {
                return ResourceManager.GetString("customer_information_type_of_business_required", resourceCulture);
            }
        }
        
        public static string customer_into_military_status_dialog_warning_text {
            get {
                return ResourceManager.GetString("customer_into_military_status_dialog_warning_text", resourceCulture);
            }
        }
        
        public static string customer_loan_info_avg_days_late {
            get {
                return ResourceManager.GetString("customer_loan_info_avg_days_late", resourceCulture);
            }
        }
        
        public static string customer_loan_info_avg_loan {
            get {
                return ResourceManager.GetString("customer_loan_info_avg_loan", resourceCulture);
            }
        }
        
        public static string customer_loan_info_avg_pmt {
            get {
                return ResourceManager.GetString("customer_loan_info_avg_pmt", resourceCulture);
            }
        }
        
        public static string customer_loan_info_chargeoff {
            get {
                return ResourceManager.GetString("customer_loan_info_chargeoff", resourceCulture);
            }
        }
        
        public static string customer_loan_info_default {
            get {
                return ResourceManager.GetString("customer_loan_info_default", resourceCulture);
            }
        }
        
        public static string customer_loan_info_first_loan {
            get {
                return ResourceManager.GetString("customer_loan_info_first_loan", resourceCulture);
            }
        }
        
        public static string customer_loan_info_first_pmt_defaults {
            get {
                return ResourceManager.GetString("customer_loan_info_first_pmt_defaults", resourceCulture);
            }
        }
        
        public static string customer_loan_info_legal {
            get {
                return ResourceManager.GetString("customer_loan_info_legal", resourceCulture);
            }
        }
        
        public static string customer_loan_info_loans {
            get {
                return ResourceManager.GetString("customer_loan_info_loans", resourceCulture);
            }
        }
        
        public static string customer_loan_info_most_recent_loan {
            get {
                return ResourceManager.GetString("customer_loan_info_most_recent_loan", resourceCulture);
            }
        }
        
        public static string customer_loan_info_nsf {
            get {
                return ResourceManager.GetString("customer_loan_info_nsf", resourceCulture);
            }
        }
        
        public static string customer_loan_info_paid {
            get {
                return ResourceManager.GetString("customer_loan_info_paid", resourceCulture);
            }
        }
        
        public static string customer_max_advance {
            get {
                return ResourceManager.GetString("customer_max_advance", resourceCulture);
            }
        }
        
        public static string customer_max_installment {
            get {
                return ResourceManager.GetString("customer_max_installment", resourceCulture);
            }
        }
        
        public static string customer_max_loc {
            get {
                return ResourceManager.GetString("customer_max_loc", resourceCulture);
            }
        }
        
        public static string customer_max_title {
            get {
                return ResourceManager.GetString("customer_max_title", resourceCulture);
            }
        }
        
        public static string customer_name_not_found {
            get {
                return ResourceManager.GetString("customer_name_not_found", resourceCulture);
            }
        }
        
        public static string customer_not_found {
            get {
                return ResourceManager.GetString("customer_not_found", resourceCulture);
            }
        }
        
        public static string customer_not_found_apology_begin {
            get {
                return ResourceManager.GetString("customer_not_found_apology_begin", resourceCulture);
            }
        }
        
        public static string customer_not_found_apology_end {
            get {
                return ResourceManager.GetString("customer_not_found_apology_end", resourceCulture);
            }
        }
        
        public static string customer_not_found_apology_mid {
            get {
                return ResourceManager.GetString("customer_not_found_apology_mid", resourceCulture);
            }
        }
        
        public static string customer_not_found_location_finder {
            get {
                return ResourceManager.GetString("customer_not_found_location_finder", resourceCulture);
            }
        }
        
        public static string customer_note_alert_header {
            get {
                return ResourceManager.GetString("customer_note_alert_header", resourceCulture);
            }
        }
        
        public static string customer_note_alert_sub_header {
            get {
                return ResourceManager.GetString("customer_note_alert_sub_header", resourceCulture);
            }
        }
        
        public static string customer_phone_bad {
            get {
                return ResourceManager.GetString("customer_phone_bad", resourceCulture);
            }
        }
        
        public static string customer_phone_confirm_delete {
            get {
                return ResourceManager.GetString("customer_phone_confirm_delete", resourceCulture);
            }
        }
        
        public static string customer_phone_display {
            get {
                return ResourceManager.GetString("customer_phone_display", resourceCulture);
            }
        }
        
        public static string customer_phone_dnc {
            get {
                return ResourceManager.GetString("customer_phone_dnc", resourceCulture);
            }
        }
        
        public static string customer_phone_dnt {
            get {
                return ResourceManager.GetString("customer_phone_dnt", resourceCulture);
            }
        }
        
        public static string customer_phone_not_found {
            get {
                return ResourceManager.GetString("customer_phone_not_found", resourceCulture);
            }
        }
        
        public static string customer_phone_number {
            get {
                return ResourceManager.GetString("customer_phone_number", resourceCulture);
            }
        }
        
        public static string customer_phone_number_required {
            get {
                return ResourceManager.GetString("customer_phone_number_required", resourceCulture);
            }
        }
        
        public static string customer_phone_number_verified {
            get {
                return ResourceManager.GetString("customer_phone_number_verified", resourceCulture);
            }
        }
        
        public static string customer_phone_pin_incorrect {
            get {
                return ResourceManager.GetString("customer_phone_pin_incorrect", resourceCulture);
            }
        }
        
        public static string customer_phone_primary {
            get {
                return ResourceManager.GetString("customer_phone_primary", resourceCulture);
            }
        }
        
        public static string customer_phone_resend {
            get {
                return ResourceManager.GetString("customer_phone_resend", resourceCulture);
            }
        }
        
        public static string customer_phone_type {
            get {
                return ResourceManager.GetString("customer_phone_type", resourceCulture);
            }
        }
        
        public static string customer_phone_type_required {
            get {
                return ResourceManager.GetString("customer_phone_type_required", resourceCulture);
            }
        }
        
        public static string customer_phone_unable_verify_pin {
            get {
                return ResourceManager.GetString("customer_phone_unable_verify_pin", resourceCulture);
            }
        }
        
        public static string Customer_Portal {
            get {
                return ResourceManager.GetString("Customer Portal", resourceCulture);
            }
        }
        
        public static string customer_property_serial {
            get {
                return ResourceManager.GetString("customer_property_serial", resourceCulture);
            }
        }
        
        public static string customer_property_sku {
            get {
                return ResourceManager.GetString("customer_property_sku", resourceCulture);
            }
        }
        
        public static string customer_scan_check {
            get {
                return ResourceManager.GetString("customer_scan_check", resourceCulture);
            }
        }
        
        public static string customer_search_annotation {
            get {
                return ResourceManager.GetString("customer_search_annotation", resourceCulture);
            }
        }
        
        public static string customer_search_empty_search_not_allowed {
            get {
                return ResourceManager.GetString("customer_search_empty_search_not_allowed", resourceCulture);
            }
        }
        
        public static string customer_search_needs_refinement {
            get {
                return ResourceManager.GetString("customer_search_needs_refinement", resourceCulture);
            }
        }
        
        public static string customer_search_needs_refinement_title {
            get {
                return ResourceManager.GetString("customer_search_needs_refinement_title", resourceCulture);
            }
        }
        
        public static string customer_search_new_customer {
            get {
                return ResourceManager.GetString("customer_search_new_customer", resourceCulture);
            }
        }
        
        public static string customer_status_active_military {
            get {
                return ResourceManager.GetString("customer_status_active_military", resourceCulture);
            }
        }
        
        public static string customer_status_bankrupt {
            get {
                return ResourceManager.GetString("customer_status_bankrupt", resourceCulture);
            }
        }
        
        public static string customer_status_data_verify {
            get {
                return ResourceManager.GetString("customer_status_data_verify", resourceCulture);
            }
        }
        
        public static string customer_status_debt_consolidation {
            get {
                return ResourceManager.GetString("customer_status_debt_consolidation", resourceCulture);
            }
        }
        
        public static string customer_status_deceased {
            get {
                return ResourceManager.GetString("customer_status_deceased", resourceCulture);
            }
        }
        
        public static string customer_status_declined {
            get {
                return ResourceManager.GetString("customer_status_declined", resourceCulture);
            }
        }
        
        public static string customer_status_done_borrowing {
            get {
                return ResourceManager.GetString("customer_status_done_borrowing", resourceCulture);
            }
        }
        
        public static string customer_status_good {
            get {
                return ResourceManager.GetString("customer_status_good", resourceCulture);
            }
        }
        
        public static string customer_status_home_office_collections {
            get {
                return ResourceManager.GetString("customer_status_home_office_collections", resourceCulture);
            }
        }
        
        public static string customer_status_inactive {
            get {
                return ResourceManager.GetString("customer_status_inactive", resourceCulture);
            }
        }
        
        public static string customer_status_legal {
            get {
                return ResourceManager.GetString("customer_status_legal", resourceCulture);
            }
        }
        
        public static string customer_status_merged {
            get {
                return ResourceManager.GetString("customer_status_merged", resourceCulture);
            }
        }
        
        public static string customer_status_not_licensed {
            get {
                return ResourceManager.GetString("customer_status_not_licensed", resourceCulture);
            }
        }
        
        public static string customer_status_on_hold {
            get {
                return ResourceManager.GetString("customer_status_on_hold", resourceCulture);
            }
        }
        
        public static string customer_status_open_days_late {
            get {
                return ResourceManager.GetString("customer_status_open_days_late", resourceCulture);
            }
        }
        
        public static string customer_status_payment_plan {
            get {
                return ResourceManager.GetString("customer_status_payment_plan", resourceCulture);
            }
        }
        
        public static string customer_status_pending_activation {
            get {
                return ResourceManager.GetString("customer_status_pending_activation", resourceCulture);
            }
        }
        
        public static string customer_status_prospect {
            get {
                return ResourceManager.GetString("customer_status_prospect", resourceCulture);
            }
        }
        
        public static string customer_status_sold {
            get {
                return ResourceManager.GetString("customer_status_sold", resourceCulture);
            }
        }
        
        public static string customer_status_status {
            get {
                return ResourceManager.GetString("customer_status_status", resourceCulture);
            }
        }
        
        public static string customer_tab_activity {
            get {
                return ResourceManager.GetString("customer_tab_activity", resourceCulture);
            }
        }
        
        public static string customer_tab_appointments {
            get {
                return ResourceManager.GetString("customer_tab_appointments", resourceCulture);
            }
        }
        
        public static string customer_tab_bankruptcy {
            get {
                return ResourceManager.GetString("customer_tab_bankruptcy", resourceCulture);
            }
        }
        
        public static string customer_tab_call_log {
            get {
                return ResourceManager.GetString("customer_tab_call_log", resourceCulture);
            }
        }
        
        public static string customer_tab_correspondence {
            get {
                return ResourceManager.GetString("customer_tab_correspondence", resourceCulture);
            }
        }
        
        public static string customer_tab_documents {
            get {
                return ResourceManager.GetString("customer_tab_documents", resourceCulture);
            }
        }
        
        public static string customer_tab_history {
            get {
                return ResourceManager.GetString("customer_tab_history", resourceCulture);
            }
        }
        
        public static string customer_tab_loans {
            get {
                return ResourceManager.GetString("customer_tab_loans", resourceCulture);
            }
        }
        
        public static string customer_tab_notes {
            get {
                return ResourceManager.GetString("customer_tab_notes", resourceCulture);
            }
        }
        
        public static string customer_tab_pmt_plans {
            get {
                return ResourceManager.GetString("customer_tab_pmt_plans", resourceCulture);
            }
        }
        
        public static string customer_tab_references {
            get {
                return ResourceManager.GetString("customer_tab_references", resourceCulture);
            }
        }
        
        public static string customer_tab_referrals {
            get {
                return ResourceManager.GetString("customer_tab_referrals", resourceCulture);
            }
        }
        
        public static string customer_tab_workflow {
            get {
                return ResourceManager.GetString("customer_tab_workflow", resourceCulture);
            }
        }
        
        public static string customer_treatment_code_add {
            get {
                return ResourceManager.GetString("customer_treatment_code_add", resourceCulture);
            }
        }
        
        public static string customer_treatment_code_delete {
            get {
                return ResourceManager.GetString("customer_treatment_code_delete", resourceCulture);
            }
        }
        
        public static string customer_treatment_code_edit {
            get {
                return ResourceManager.GetString("customer_treatment_code_edit", resourceCulture);
            }
        }
        
        public static string customer_treatment_code_header {
            get {
                return ResourceManager.GetString("customer_treatment_code_header", resourceCulture);
            }
        }
        
        public static string customer_treatment_code_sure_delete {
            get {
                return ResourceManager.GetString("customer_treatment_code_sure_delete", resourceCulture);
            }
        }
        
        public static string customer_treatment_code_treatmentcodes {
            get {
                return ResourceManager.GetString("customer_treatment_code_treatmentcodes", resourceCulture);
            }
        }
        
        public static string customer_type_business {
            get {
                return ResourceManager.GetString("customer_type_business", resourceCulture);
            }
        }
        
        public static string customer_type_individual {
            get {
                return ResourceManager.GetString("customer_type_individual", resourceCulture);
            }
        }
        
        public static string customer_vehicle_add_title {
            get {
                return ResourceManager.GetString("customer_vehicle_add_title", resourceCulture);
            }
        }
        
        public static string customer_vehicle_additional_information_required {
            get {
                return ResourceManager.GetString("customer_vehicle_additional_information_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_additional_property_comment {
            get {
                return ResourceManager.GetString("customer_vehicle_additional_property_comment", resourceCulture);
            }
        }
        
        public static string customer_vehicle_additional_property_info {
            get {
                return ResourceManager.GetString("customer_vehicle_additional_property_info", resourceCulture);
            }
        }
        
        public static string customer_vehicle_addl_information {
            get {
                return ResourceManager.GetString("customer_vehicle_addl_information", resourceCulture);
            }
        }
        
        public static string customer_vehicle_amount_owed {
            get {
                return ResourceManager.GetString("customer_vehicle_amount_owed", resourceCulture);
            }
        }
        
        public static string customer_vehicle_bb_series_required {
            get {
                return ResourceManager.GetString("customer_vehicle_bb_series_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_body_style {
            get {
                return ResourceManager.GetString("customer_vehicle_body_style", resourceCulture);
            }
        }
        
        public static string customer_vehicle_body_style_required {
            get {
                return ResourceManager.GetString("customer_vehicle_body_style_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_color {
            get {
                return ResourceManager.GetString("customer_vehicle_color", resourceCulture);
            }
        }
        
        public static string customer_vehicle_color_required {
            get {
                return ResourceManager.GetString("customer_vehicle_color_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_condition {
            get {
                return ResourceManager.GetString("customer_vehicle_condition", resourceCulture);
            }
        }
        
        public static string customer_vehicle_condition_required {
            get {
                return ResourceManager.GetString("customer_vehicle_condition_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_coverage_amount_lessthan0 {
            get {
                return ResourceManager.GetString("customer_vehicle_coverage_amount_lessthan0", resourceCulture);
            }
        }
        
        public static string customer_vehicle_cvr {
            get {
                return ResourceManager.GetString("customer_vehicle_cvr", resourceCulture);
            }
        }
        
        public static string customer_vehicle_cvr_control_num {
            get {
                return ResourceManager.GetString("customer_vehicle_cvr_control_num", resourceCulture);
            }
        }
        
        public static string customer_vehicle_cvr_ctrl_no_invalid {
            get {
                return ResourceManager.GetString("customer_vehicle_cvr_ctrl_no_invalid", resourceCulture);
            }
        }
        
        public static string customer_vehicle_cvr_last_update {
            get {
                return ResourceManager.GetString("customer_vehicle_cvr_last_update", resourceCulture);
            }
        }
        
        public static string customer_vehicle_cvr_request_no_invalid {
            get {
                return ResourceManager.GetString("customer_vehicle_cvr_request_no_invalid", resourceCulture);
            }
        }
        
        public static string customer_vehicle_cvr_request_num {
            get {
                return ResourceManager.GetString("customer_vehicle_cvr_request_num", resourceCulture);
            }
        }
        
        public static string customer_vehicle_cvr_state_app_num {
            get {
                return ResourceManager.GetString("customer_vehicle_cvr_state_app_num", resourceCulture);
            }
        }
        
        public static string customer_vehicle_cvr_stateapp_no_invalid {
            get {
                return ResourceManager.GetString("customer_vehicle_cvr_stateapp_no_invalid", resourceCulture);
            }
        }
        
        public static string customer_vehicle_cylinders_required {
            get {
                return ResourceManager.GetString("customer_vehicle_cylinders_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_deductible_amount_lessthan0 {
            get {
                return ResourceManager.GetString("customer_vehicle_deductible_amount_lessthan0", resourceCulture);
            }
        }
        
        public static string customer_vehicle_default_fee_percentage {
            get {
                return ResourceManager.GetString("customer_vehicle_default_fee_percentage", resourceCulture);
            }
        }
        
        public static string customer_vehicle_details {
            get {
                return ResourceManager.GetString("customer_vehicle_details", resourceCulture);
            }
        }
        
        public static string customer_vehicle_display_status {
            get {
                return ResourceManager.GetString("customer_vehicle_display_status", resourceCulture);
            }
        }
        
        public static string customer_vehicle_doors {
            get {
                return ResourceManager.GetString("customer_vehicle_doors", resourceCulture);
            }
        }
        
        public static string customer_vehicle_doors_required {
            get {
                return ResourceManager.GetString("customer_vehicle_doors_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_duplicate_vin_number {
            get {
                return ResourceManager.GetString("customer_vehicle_duplicate_vin_number", resourceCulture);
            }
        }
        
        public static string customer_vehicle_edit_title {
            get {
                return ResourceManager.GetString("customer_vehicle_edit_title", resourceCulture);
            }
        }
        
        public static string customer_vehicle_effective_date_in_future {
            get {
                return ResourceManager.GetString("customer_vehicle_effective_date_in_future", resourceCulture);
            }
        }
        
        public static string customer_vehicle_engine_cylinders {
            get {
                return ResourceManager.GetString("customer_vehicle_engine_cylinders", resourceCulture);
            }
        }
        
        public static string customer_vehicle_engine_size {
            get {
                return ResourceManager.GetString("customer_vehicle_engine_size", resourceCulture);
            }
        }
        
        public static string customer_vehicle_engine_size_required {
            get {
                return ResourceManager.GetString("customer_vehicle_engine_size_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_est {
            get {
                return ResourceManager.GetString("customer_vehicle_est", resourceCulture);
            }
        }
        
        public static string customer_vehicle_estimated_value {
            get {
                return ResourceManager.GetString("customer_vehicle_estimated_value", resourceCulture);
            }
        }
        
        public static string customer_vehicle_estimated_value_invalid {
            get {
                return ResourceManager.GetString("customer_vehicle_estimated_value_invalid", resourceCulture);
            }
        }
        
        public static string customer_vehicle_estimated_value_required {
            get {
                return ResourceManager.GetString("customer_vehicle_estimated_value_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_expirationdate_priorto_effectivedate {
            get {
                return ResourceManager.GetString("customer_vehicle_expirationdate_priorto_effectivedate", resourceCulture);
            }
        }
        
        public static string customer_vehicle_fee_percentage_invalid {
            get {
                return ResourceManager.GetString("customer_vehicle_fee_percentage_invalid", resourceCulture);
            }
        }
        
        public static string customer_vehicle_fuel_type {
            get {
                return ResourceManager.GetString("customer_vehicle_fuel_type", resourceCulture);
            }
        }
        
        public static string customer_vehicle_fuel_type_required {
            get {
                return ResourceManager.GetString("customer_vehicle_fuel_type_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_general_information {
            get {
                return ResourceManager.GetString("customer_vehicle_general_information", resourceCulture);
            }
        }
        
        public static string customer_vehicle_has_lien {
            get {
                return ResourceManager.GetString("customer_vehicle_has_lien", resourceCulture);
            }
        }
        
        public static string customer_vehicle_helful_links {
            get {
                return ResourceManager.GetString("customer_vehicle_helful_links", resourceCulture);
            }
        }
        
        public static string customer_vehicle_helpful_links {
            get {
                return ResourceManager.GetString("customer_vehicle_helpful_links", resourceCulture);
            }
        }
        
        public static string customer_vehicle_ins_company {
            get {
                return ResourceManager.GetString("customer_vehicle_ins_company", resourceCulture);
            }
        }
        
        public static string customer_vehicle_ins_coverage {
            get {
                return ResourceManager.GetString("customer_vehicle_ins_coverage", resourceCulture);
            }
        }
        
        public static string customer_vehicle_ins_coverage_amt {
            get {
                return ResourceManager.GetString("customer_vehicle_ins_coverage_amt", resourceCulture);
            }
        }
        
        public static string customer_vehicle_ins_deductible_amt {
            get {
                return ResourceManager.GetString("customer_vehicle_ins_deductible_amt", resourceCulture);
            }
        }
        
        public static string customer_vehicle_ins_effective_date {
            get {
                return ResourceManager.GetString("customer_vehicle_ins_effective_date", resourceCulture);
            }
        }
        
        public static string customer_vehicle_ins_exp_date {
            get {
                return ResourceManager.GetString("customer_vehicle_ins_exp_date", resourceCulture);
            }
        }
        
        public static string customer_vehicle_ins_phone {
            get {
                return ResourceManager.GetString("customer_vehicle_ins_phone", resourceCulture);
            }
        }
        
        public static string customer_vehicle_ins_policy_num {
            get {
                return ResourceManager.GetString("customer_vehicle_ins_policy_num", resourceCulture);
            }
        }
        
        public static string customer_vehicle_ins_policy_status {
            get {
                return ResourceManager.GetString("customer_vehicle_ins_policy_status", resourceCulture);
            }
        }
        
        public static string customer_vehicle_insurance {
            get {
                return ResourceManager.GetString("customer_vehicle_insurance", resourceCulture);
            }
        }
        
        public static string customer_vehicle_insurance_company_required {
            get {
                return ResourceManager.GetString("customer_vehicle_insurance_company_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_insurance_effective_date_invalid {
            get {
                return ResourceManager.GetString("customer_vehicle_insurance_effective_date_invalid", resourceCulture);
            }
        }
        
        public static string customer_vehicle_insurance_effective_date_required {
            get {
                return ResourceManager.GetString("customer_vehicle_insurance_effective_date_required", resourceCulture);
            }
        }
    }
}
