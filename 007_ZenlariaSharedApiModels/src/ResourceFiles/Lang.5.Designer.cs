#pragma warning disable 1591

namespace Zenlaria.Shared.Api.Models.ResourceFiles {
    
    
    public partial class Lang {
        
        public static string customer_vehicle_insurance_phone_invalid {
            get {
                return ResourceManager.GetString("customer_vehicle_insurance_phone_invalid", resourceCulture);
            }
        }
        
        public static string customer_vehicle_insurance_phone_required {
            get {
                return ResourceManager.GetString("customer_vehicle_insurance_phone_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_insurance_policy_number_required {
            get {
                return ResourceManager.GetString("customer_vehicle_insurance_policy_number_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_insurance_type_required {
            get {
                return ResourceManager.GetString("customer_vehicle_insurance_type_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_key_received {
            get {
                return ResourceManager.GetString("customer_vehicle_key_received", resourceCulture);
            }
        }
        
        public static string customer_vehicle_lien {
            get {
                return ResourceManager.GetString("customer_vehicle_lien", resourceCulture);
            }
        }
        
        public static string customer_vehicle_lien_placed {
            get {
                return ResourceManager.GetString("customer_vehicle_lien_placed", resourceCulture);
            }
        }
        
        public static string customer_vehicle_lien_status {
            get {
                return ResourceManager.GetString("customer_vehicle_lien_status", resourceCulture);
            }
        }
        
        public static string customer_vehicle_lienholder {
            get {
                return ResourceManager.GetString("customer_vehicle_lienholder", resourceCulture);
            }
        }
        
        public static string customer_vehicle_lienholder_address {
            get {
                return ResourceManager.GetString("customer_vehicle_lienholder_address", resourceCulture);
            }
        }
        
        public static string customer_vehicle_lienholder_address_2 {
            get {
                return ResourceManager.GetString("customer_vehicle_lienholder_address_2", resourceCulture);
            }
        }
        
        public static string customer_vehicle_lienholder_city {
            get {
                return ResourceManager.GetString("customer_vehicle_lienholder_city", resourceCulture);
            }
        }
        
        public static string customer_vehicle_lienholder_name {
            get {
                return ResourceManager.GetString("customer_vehicle_lienholder_name", resourceCulture);
            }
        }
        
        public static string customer_vehicle_lienholder_state {
            get {
                return ResourceManager.GetString("customer_vehicle_lienholder_state", resourceCulture);
            }
        }
        
        public static string customer_vehicle_lienholder_zip {
            get {
                return ResourceManager.GetString("customer_vehicle_lienholder_zip", resourceCulture);
            }
        }
        
        public static string customer_vehicle_location_of_property {
            get {
                return ResourceManager.GetString("customer_vehicle_location_of_property", resourceCulture);
            }
        }
        
        public static string customer_vehicle_make {
            get {
                return ResourceManager.GetString("customer_vehicle_make", resourceCulture);
            }
        }
        
        public static string customer_vehicle_make_required {
            get {
                return ResourceManager.GetString("customer_vehicle_make_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_max {
            get {
                return ResourceManager.GetString("customer_vehicle_max", resourceCulture);
            }
        }
        
        public static string customer_vehicle_max_fee_percentage {
            get {
                return ResourceManager.GetString("customer_vehicle_max_fee_percentage", resourceCulture);
            }
        }
        
        public static string customer_vehicle_max_loan {
            get {
                return ResourceManager.GetString("customer_vehicle_max_loan", resourceCulture);
            }
        }
        
        public static string customer_vehicle_max_loan_amount_required {
            get {
                return ResourceManager.GetString("customer_vehicle_max_loan_amount_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_max_loan_amt {
            get {
                return ResourceManager.GetString("customer_vehicle_max_loan_amt", resourceCulture);
            }
        }
        
        public static string customer_vehicle_milage_required {
            get {
                return ResourceManager.GetString("customer_vehicle_milage_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_mileage {
            get {
                return ResourceManager.GetString("customer_vehicle_mileage", resourceCulture);
            }
        }
        
        public static string customer_vehicle_mileage_exempt {
            get {
                return ResourceManager.GetString("customer_vehicle_mileage_exempt", resourceCulture);
            }
        }
        
        public static string customer_vehicle_model {
            get {
                return ResourceManager.GetString("customer_vehicle_model", resourceCulture);
            }
        }
        
        public static string customer_vehicle_model_required {
            get {
                return ResourceManager.GetString("customer_vehicle_model_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_owner_eyecolor_required {
            get {
                return ResourceManager.GetString("customer_vehicle_owner_eyecolor_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_owner_height_required {
            get {
                return ResourceManager.GetString("customer_vehicle_owner_height_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_owner_name {
            get {
                return ResourceManager.GetString("customer_vehicle_owner_name", resourceCulture);
            }
        }
        
        public static string customer_vehicle_owner_name_required {
            get {
                return ResourceManager.GetString("customer_vehicle_owner_name_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_owner_race_required {
            get {
                return ResourceManager.GetString("customer_vehicle_owner_race_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_owner_sex_required {
            get {
                return ResourceManager.GetString("customer_vehicle_owner_sex_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_owner_weight_required {
            get {
                return ResourceManager.GetString("customer_vehicle_owner_weight_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_photos_allowed_files {
            get {
                return ResourceManager.GetString("customer_vehicle_photos_allowed_files", resourceCulture);
            }
        }
        
        public static string customer_vehicle_photos_allowed_up_to {
            get {
                return ResourceManager.GetString("customer_vehicle_photos_allowed_up_to", resourceCulture);
            }
        }
        
        public static string customer_vehicle_photos_title {
            get {
                return ResourceManager.GetString("customer_vehicle_photos_title", resourceCulture);
            }
        }
        
        public static string customer_vehicle_property_address1 {
            get {
                return ResourceManager.GetString("customer_vehicle_property_address1", resourceCulture);
            }
        }
        
        public static string customer_vehicle_property_address2 {
            get {
                return ResourceManager.GetString("customer_vehicle_property_address2", resourceCulture);
            }
        }
        
        public static string customer_vehicle_property_city {
            get {
                return ResourceManager.GetString("customer_vehicle_property_city", resourceCulture);
            }
        }
        
        public static string customer_vehicle_property_country {
            get {
                return ResourceManager.GetString("customer_vehicle_property_country", resourceCulture);
            }
        }
        
        public static string customer_vehicle_property_county {
            get {
                return ResourceManager.GetString("customer_vehicle_property_county", resourceCulture);
            }
        }
        
        public static string customer_vehicle_property_name {
            get {
                return ResourceManager.GetString("customer_vehicle_property_name", resourceCulture);
            }
        }
        
        public static string customer_vehicle_property_state {
            get {
                return ResourceManager.GetString("customer_vehicle_property_state", resourceCulture);
            }
        }
        
        public static string customer_vehicle_property_status {
            get {
                return ResourceManager.GetString("customer_vehicle_property_status", resourceCulture);
            }
        }
        
        public static string customer_vehicle_property_type {
            get {
                return ResourceManager.GetString("customer_vehicle_property_type", resourceCulture);
            }
        }
        
        public static string customer_vehicle_property_type_required {
            get {
                return ResourceManager.GetString("customer_vehicle_property_type_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_property_zip {
            get {
                return ResourceManager.GetString("customer_vehicle_property_zip", resourceCulture);
            }
        }
        
        public static string customer_vehicle_purchase_condition_required {
            get {
                return ResourceManager.GetString("customer_vehicle_purchase_condition_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_purchase_date {
            get {
                return ResourceManager.GetString("customer_vehicle_purchase_date", resourceCulture);
            }
        }
        
        public static string customer_vehicle_purchase_money {
            get {
                return ResourceManager.GetString("customer_vehicle_purchase_money", resourceCulture);
            }
        }
        
        public static string customer_vehicle_purchased_condition {
            get {
                return ResourceManager.GetString("customer_vehicle_purchased_condition", resourceCulture);
            }
        }
        
        public static string customer_vehicle_secondary_color {
            get {
                return ResourceManager.GetString("customer_vehicle_secondary_color", resourceCulture);
            }
        }
        
        public static string customer_vehicle_serial_number_required {
            get {
                return ResourceManager.GetString("customer_vehicle_serial_number_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_series {
            get {
                return ResourceManager.GetString("customer_vehicle_series", resourceCulture);
            }
        }
        
        public static string customer_vehicle_status {
            get {
                return ResourceManager.GetString("customer_vehicle_status", resourceCulture);
            }
        }
        
        public static string customer_vehicle_sure_delete {
            get {
                return ResourceManager.GetString("customer_vehicle_sure_delete", resourceCulture);
            }
        }
        
        public static string customer_vehicle_tag_country_required {
            get {
                return ResourceManager.GetString("customer_vehicle_tag_country_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_tag_county {
            get {
                return ResourceManager.GetString("customer_vehicle_tag_county", resourceCulture);
            }
        }
        
        public static string customer_vehicle_tag_exp_date_invalid {
            get {
                return ResourceManager.GetString("customer_vehicle_tag_exp_date_invalid", resourceCulture);
            }
        }
        
        public static string customer_vehicle_tag_exp_date_required {
            get {
                return ResourceManager.GetString("customer_vehicle_tag_exp_date_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_tag_expire_date {
            get {
                return ResourceManager.GetString("customer_vehicle_tag_expire_date", resourceCulture);
            }
        }
        
        public static string customer_vehicle_tag_number {
            get {
                return ResourceManager.GetString("customer_vehicle_tag_number", resourceCulture);
            }
        }
        
        public static string customer_vehicle_tag_number_required {
            get {
                return ResourceManager.GetString("customer_vehicle_tag_number_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_tag_state {
            get {
                return ResourceManager.GetString("customer_vehicle_tag_state", resourceCulture);
            }
        }
        
        public static string customer_vehicle_tag_state_invalid {
            get {
                return ResourceManager.GetString("customer_vehicle_tag_state_invalid", resourceCulture);
            }
        }
        
        public static string customer_vehicle_tag_state_required {
            get {
                return ResourceManager.GetString("customer_vehicle_tag_state_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_tag_title {
            get {
                return ResourceManager.GetString("customer_vehicle_tag_title", resourceCulture);
            }
        }
        
        public static string customer_vehicle_title_not_clear {
            get {
                return ResourceManager.GetString("customer_vehicle_title_not_clear", resourceCulture);
            }
        }
        
        public static string customer_vehicle_title_num {
            get {
                return ResourceManager.GetString("customer_vehicle_title_num", resourceCulture);
            }
        }
        
        public static string customer_vehicle_title_number_required {
            get {
                return ResourceManager.GetString("customer_vehicle_title_number_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_title_state {
            get {
                return ResourceManager.GetString("customer_vehicle_title_state", resourceCulture);
            }
        }
        
        public static string customer_vehicle_title_state_invalid {
            get {
                return ResourceManager.GetString("customer_vehicle_title_state_invalid", resourceCulture);
            }
        }
        
        public static string customer_vehicle_title_state_required {
            get {
                return ResourceManager.GetString("customer_vehicle_title_state_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_title_writing_on_back {
            get {
                return ResourceManager.GetString("customer_vehicle_title_writing_on_back", resourceCulture);
            }
        }
        
        public static string customer_vehicle_type {
            get {
                return ResourceManager.GetString("customer_vehicle_type", resourceCulture);
            }
        }
        
        public static string customer_vehicle_type_invalid {
            get {
                return ResourceManager.GetString("customer_vehicle_type_invalid", resourceCulture);
            }
        }
        
        public static string customer_vehicle_type_required {
            get {
                return ResourceManager.GetString("customer_vehicle_type_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_vin {
            get {
                return ResourceManager.GetString("customer_vehicle_vin", resourceCulture);
            }
        }
        
        public static string customer_vehicle_vin_required {
            get {
                return ResourceManager.GetString("customer_vehicle_vin_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_weight {
            get {
                return ResourceManager.GetString("customer_vehicle_weight", resourceCulture);
            }
        }
        
        public static string customer_vehicle_weight_invalid {
            get {
                return ResourceManager.GetString("customer_vehicle_weight_invalid", resourceCulture);
            }
        }
        
        public static string customer_vehicle_weight_required {
            get {
                return ResourceManager.GetString("customer_vehicle_weight_required", resourceCulture);
            }
        }
        
        public static string customer_vehicle_year {
            get {
                return ResourceManager.GetString("customer_vehicle_year", resourceCulture);
            }
        }
        
        public static string customer_vehicle_year_invalid {
            get {
                return ResourceManager.GetString("customer_vehicle_year_invalid", resourceCulture);
            }
        }
        
        public static string customer_vehicle_year_required {
            get {
                return ResourceManager.GetString("customer_vehicle_year_required", resourceCulture);
            }
        }
        
        public static string Customers {
            get {
                return ResourceManager.GetString("Customers", resourceCulture);
            }
        }
        
        public static string Dark {
            get {
                return ResourceManager.GetString("Dark", resourceCulture);
            }
        }
        
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        public static string date_of_birth {
            get {
                return ResourceManager.GetString("date_of_birth", resourceCulture);
            }
        }
        
        public static string decisionengine_productsoffered_approvedamount {
            get {
                return ResourceManager.GetString("decisionengine_productsoffered_approvedamount", resourceCulture);
            }
        }
        
        public static string decisionengine_productsoffered_customerchannel {
            get {
                return ResourceManager.GetString("decisionengine_productsoffered_customerchannel", resourceCulture);
            }
        }
        
        public static string decisionengine_productsoffered_title {
            get {
                return ResourceManager.GetString("decisionengine_productsoffered_title", resourceCulture);
            }
        }
        
        public static string Default_Loans {
            get {
                return ResourceManager.GetString("Default Loans", resourceCulture);
            }
        }
        
        public static string Delayed_Notice_to_Sell {
            get {
                return ResourceManager.GetString("Delayed Notice to Sell", resourceCulture);
            }
        }
        
        public static string Deleted {
            get {
                return ResourceManager.GetString("Deleted", resourceCulture);
            }
        }
        
        public static string denial_reason_add {
            get {
                return ResourceManager.GetString("denial_reason_add", resourceCulture);
            }
        }
        
        public static string denial_reason_selector_default {
            get {
                return ResourceManager.GetString("denial_reason_selector_default", resourceCulture);
            }
        }
        
        public static string Deposit_Adv_Checks {
            get {
                return ResourceManager.GetString("Deposit Adv Checks", resourceCulture);
            }
        }
        
        public static string Deposit_Cash {
            get {
                return ResourceManager.GetString("Deposit Cash", resourceCulture);
            }
        }
        
        public static string Deposit_Cashed_Checks {
            get {
                return ResourceManager.GetString("Deposit Cashed Checks", resourceCulture);
            }
        }
        
        public static string director {
            get {
                return ResourceManager.GetString("director", resourceCulture);
            }
        }
        
        public static string disbursement_queue_header {
            get {
                return ResourceManager.GetString("disbursement_queue_header", resourceCulture);
            }
        }
        
        public static string disbursementqueue_customer_header {
            get {
                return ResourceManager.GetString("disbursementqueue_customer_header", resourceCulture);
            }
        }
        
        public static string disbursementqueue_disbursementamount_header {
            get {
                return ResourceManager.GetString("disbursementqueue_disbursementamount_header", resourceCulture);
            }
        }
        
        public static string disbursementqueue_disbursementdate {
            get {
                return ResourceManager.GetString("disbursementqueue_disbursementdate", resourceCulture);
            }
        }
        
        public static string disbursementqueue_error_noitemsselected {
            get {
                return ResourceManager.GetString("disbursementqueue_error_noitemsselected", resourceCulture);
            }
        }
        
        public static string disbursementqueue_error_nomultiplepartners {
            get {
                return ResourceManager.GetString("disbursementqueue_error_nomultiplepartners", resourceCulture);
            }
        }
        
        public static string disbursementqueue_fundingqueuecreatedate_header {
            get {
                return ResourceManager.GetString("disbursementqueue_fundingqueuecreatedate_header", resourceCulture);
            }
        }
        
        public static string disbursementqueue_fundingqueuestatus_header {
            get {
                return ResourceManager.GetString("disbursementqueue_fundingqueuestatus_header", resourceCulture);
            }
        }
        
        public static string disbursementqueue_fundingqueuestatusdate_header {
            get {
                return ResourceManager.GetString("disbursementqueue_fundingqueuestatusdate_header", resourceCulture);
            }
        }
        
        public static string disbursementqueue_loan_header {
            get {
                return ResourceManager.GetString("disbursementqueue_loan_header", resourceCulture);
            }
        }
        
        public static string disbursementqueue_noitemsfound {
            get {
                return ResourceManager.GetString("disbursementqueue_noitemsfound", resourceCulture);
            }
        }
        
        public static string disbursementqueue_partner_header {
            get {
                return ResourceManager.GetString("disbursementqueue_partner_header", resourceCulture);
            }
        }
        
        public static string disbursementqueue_partnername {
            get {
                return ResourceManager.GetString("disbursementqueue_partnername", resourceCulture);
            }
        }
        
        public static string disbursementqueue_payall {
            get {
                return ResourceManager.GetString("disbursementqueue_payall", resourceCulture);
            }
        }
        
        public static string disbursementqueue_paymenterror_header {
            get {
                return ResourceManager.GetString("disbursementqueue_paymenterror_header", resourceCulture);
            }
        }
        
        public static string disbursementqueue_paymentmethod {
            get {
                return ResourceManager.GetString("disbursementqueue_paymentmethod", resourceCulture);
            }
        }
        
        public static string disbursementqueue_paymentsuccess_body {
            get {
                return ResourceManager.GetString("disbursementqueue_paymentsuccess_body", resourceCulture);
            }
        }
        
        public static string disbursementqueue_paymentsuccess_header {
            get {
                return ResourceManager.GetString("disbursementqueue_paymentsuccess_header", resourceCulture);
            }
        }
        
        public static string disbursementqueue_payselected {
            get {
                return ResourceManager.GetString("disbursementqueue_payselected", resourceCulture);
            }
        }
        
        public static string disbursementqueue_processingpayment {
            get {
                return ResourceManager.GetString("disbursementqueue_processingpayment", resourceCulture);
            }
        }
        
        public static string disbursementqueue_processpayment {
            get {
                return ResourceManager.GetString("disbursementqueue_processpayment", resourceCulture);
            }
        }
        
        public static string disbursementqueue_report_title {
            get {
                return ResourceManager.GetString("disbursementqueue_report_title", resourceCulture);
            }
        }
        
        public static string disbursementqueue_totalamount {
            get {
                return ResourceManager.GetString("disbursementqueue_totalamount", resourceCulture);
            }
        }
        
        public static string disbursementqueue_totalcustomers {
            get {
                return ResourceManager.GetString("disbursementqueue_totalcustomers", resourceCulture);
            }
        }
        
        public static string District_Manager {
            get {
                return ResourceManager.GetString("District Manager", resourceCulture);
            }
        }
        
        public static string Division_Manager {
            get {
                return ResourceManager.GetString("Division Manager", resourceCulture);
            }
        }
        
        public static string Document {
            get {
                return ResourceManager.GetString("Document", resourceCulture);
            }
        }
        
        public static string Drawer_Transfer {
            get {
                return ResourceManager.GetString("Drawer Transfer", resourceCulture);
            }
        }
        
        public static string Drawers {
            get {
                return ResourceManager.GetString("Drawers", resourceCulture);
            }
        }
        
        public static string duplicate_ssn {
            get {
                return ResourceManager.GetString("duplicate_ssn", resourceCulture);
            }
        }
        
        public static string edit_quote {
            get {
                return ResourceManager.GetString("edit_quote", resourceCulture);
            }
        }
        
        public static string EEDate {
            get {
                return ResourceManager.GetString("EEDate", resourceCulture);
            }
        }
        
        public static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        public static string email_validation_mailgun_disposable {
            get {
                return ResourceManager.GetString("email_validation_mailgun_disposable", resourceCulture);
            }
        }
        
        public static string email_validation_mailgun_high_risk {
            get {
                return ResourceManager.GetString("email_validation_mailgun_high_risk", resourceCulture);
            }
        }
        
        public static string email_validation_mailgun_high_risk_tld {
            get {
                return ResourceManager.GetString("email_validation_mailgun_high_risk_tld", resourceCulture);
            }
        }
        
        public static string email_validation_mailgun_immature {
            get {
                return ResourceManager.GetString("email_validation_mailgun_immature", resourceCulture);
            }
        }
        
        public static string email_validation_mailgun_mailbox_not_exist {
            get {
                return ResourceManager.GetString("email_validation_mailgun_mailbox_not_exist", resourceCulture);
            }
        }
        
        public static string email_validation_mailgun_no_mx {
            get {
                return ResourceManager.GetString("email_validation_mailgun_no_mx", resourceCulture);
            }
        }
        
        public static string email_validation_mailgun_role_based {
            get {
                return ResourceManager.GetString("email_validation_mailgun_role_based", resourceCulture);
            }
        }
        
        public static string email_validation_mailgun_subdomain {
            get {
                return ResourceManager.GetString("email_validation_mailgun_subdomain", resourceCulture);
            }
        }
        
        public static string email_validation_mailgun_unknown_provider {
            get {
                return ResourceManager.GetString("email_validation_mailgun_unknown_provider", resourceCulture);
            }
        }
        
        public static string email_validation_no_providers_found {
            get {
                return ResourceManager.GetString("email_validation_no_providers_found", resourceCulture);
            }
        }
        
        public static string email_validation_reason_passcode_error {
            get {
                return ResourceManager.GetString("email_validation_reason_passcode_error", resourceCulture);
            }
        }
        
        public static string email_validation_result_deliverable {
            get {
                return ResourceManager.GetString("email_validation_result_deliverable", resourceCulture);
            }
        }
        
        public static string email_validation_result_undeliverable {
            get {
                return ResourceManager.GetString("email_validation_result_undeliverable", resourceCulture);
            }
        }
        
        public static string email_validation_result_unknown {
            get {
                return ResourceManager.GetString("email_validation_result_unknown", resourceCulture);
            }
        }
        
        public static string email_validation_risk_mailgun_error {
            get {
                return ResourceManager.GetString("email_validation_risk_mailgun_error", resourceCulture);
            }
        }
        
        public static string email_validation_showresult_title {
            get {
                return ResourceManager.GetString("email_validation_showresult_title", resourceCulture);
            }
        }
        
        public static string email_validation_validation_failed {
            get {
                return ResourceManager.GetString("email_validation_validation_failed", resourceCulture);
            }
        }
        
        public static string Employee {
            get {
                return ResourceManager.GetString("Employee", resourceCulture);
            }
        }
        
        public static string Employee_Audit {
            get {
                return ResourceManager.GetString("Employee Audit", resourceCulture);
            }
        }
        
        public static string employer_updated {
            get {
                return ResourceManager.GetString("employer_updated", resourceCulture);
            }
        }
        
        public static string endorser {
            get {
                return ResourceManager.GetString("endorser", resourceCulture);
            }
        }
        
        public static string error_uploading_photo {
            get {
                return ResourceManager.GetString("error_uploading_photo", resourceCulture);
            }
        }
        
        public static string Esign_Status_Message {
            get {
                return ResourceManager.GetString("Esign_Status_Message", resourceCulture);
            }
        }
        
        public static string ExporttoExcel {
            get {
                return ResourceManager.GetString("ExporttoExcel", resourceCulture);
            }
        }
        
        public static string ext_doc_type_adverse_action {
            get {
                return ResourceManager.GetString("ext_doc_type_adverse_action", resourceCulture);
            }
        }
        
        public static string ext_doc_type_bank_statement {
            get {
                return ResourceManager.GetString("ext_doc_type_bank_statement", resourceCulture);
            }
        }
        
        public static string ext_doc_type_bill {
            get {
                return ResourceManager.GetString("ext_doc_type_bill", resourceCulture);
            }
        }
        
        public static string ext_doc_type_bsps {
            get {
                return ResourceManager.GetString("ext_doc_type_bsps", resourceCulture);
            }
        }
        
        public static string ext_doc_type_check_approval {
            get {
                return ResourceManager.GetString("ext_doc_type_check_approval", resourceCulture);
            }
        }
        
        public static string ext_doc_type_contract {
            get {
                return ResourceManager.GetString("ext_doc_type_contract", resourceCulture);
            }
        }
        
        public static string ext_doc_type_customer_id {
            get {
                return ResourceManager.GetString("ext_doc_type_customer_id", resourceCulture);
            }
        }
        
        public static string ext_doc_type_drivers_license {
            get {
                return ResourceManager.GetString("ext_doc_type_drivers_license", resourceCulture);
            }
        }
        
        public static string ext_doc_type_extension {
            get {
                return ResourceManager.GetString("ext_doc_type_extension", resourceCulture);
            }
        }
        
        public static string ext_doc_type_military {
            get {
                return ResourceManager.GetString("ext_doc_type_military", resourceCulture);
            }
        }
        
        public static string ext_doc_type_miscellaneous {
            get {
                return ResourceManager.GetString("ext_doc_type_miscellaneous", resourceCulture);
            }
        }
        
        public static string ext_doc_type_new_customer_information {
            get {
                return ResourceManager.GetString("ext_doc_type_new_customer_information", resourceCulture);
            }
        }
        
        public static string ext_doc_type_ofac_verification {
            get {
                return ResourceManager.GetString("ext_doc_type_ofac_verification", resourceCulture);
            }
        }
        
        public static string ext_doc_type_paystub {
            get {
                return ResourceManager.GetString("ext_doc_type_paystub", resourceCulture);
            }
        }
        
        public static string ext_doc_type_proof_of_loan_payment {
            get {
                return ResourceManager.GetString("ext_doc_type_proof_of_loan_payment", resourceCulture);
            }
        }
        
        public static string ext_doc_type_return {
            get {
                return ResourceManager.GetString("ext_doc_type_return", resourceCulture);
            }
        }
        
        public static string ext_doc_type_rpp {
            get {
                return ResourceManager.GetString("ext_doc_type_rpp", resourceCulture);
            }
        }
        
        public static string ext_doc_type_ssn_itin {
            get {
                return ResourceManager.GetString("ext_doc_type_ssn_itin", resourceCulture);
            }
        }
        
        public static string ext_doc_type_title {
            get {
                return ResourceManager.GetString("ext_doc_type_title", resourceCulture);
            }
        }
        
        public static string external_documents_allowed_files {
            get {
                return ResourceManager.GetString("external_documents_allowed_files", resourceCulture);
            }
        }
        
        public static string external_documents_up_to {
            get {
                return ResourceManager.GetString("external_documents_up_to", resourceCulture);
            }
        }
        
        public static string Financial {
            get {
                return ResourceManager.GetString("Financial", resourceCulture);
            }
        }
        
        public static string first_name {
            get {
                return ResourceManager.GetString("first_name", resourceCulture);
            }
        }
        
        public static string firstname_required {
            get {
                return ResourceManager.GetString("firstname_required", resourceCulture);
            }
        }
        
        public static string Funding_Status {
            get {
                return ResourceManager.GetString("Funding_Status", resourceCulture);
            }
        }
        
        public static string fundingqueuestatus_canceled {
            get {
                return ResourceManager.GetString("fundingqueuestatus_canceled", resourceCulture);
            }
        }
        
        public static string fundingqueuestatus_disbursementcomplete {
            get {
                return ResourceManager.GetString("fundingqueuestatus_disbursementcomplete", resourceCulture);
            }
        }
        
        public static string fundingqueuestatus_disbursementpending {
            get {
                return ResourceManager.GetString("fundingqueuestatus_disbursementpending", resourceCulture);
            }
        }
        
        public static string fundingqueuestatus_error {
            get {
                return ResourceManager.GetString("fundingqueuestatus_error", resourceCulture);
            }
        }
        
        public static string fundingqueuestatus_esigncanceled {
            get {
                return ResourceManager.GetString("fundingqueuestatus_esigncanceled", resourceCulture);
            }
        }
        
        public static string fundingqueuestatus_esigncomplete {
            get {
                return ResourceManager.GetString("fundingqueuestatus_esigncomplete", resourceCulture);
            }
        }
        
        public static string fundingqueuestatus_esignexpired {
            get {
                return ResourceManager.GetString("fundingqueuestatus_esignexpired", resourceCulture);
            }
        }
        
        public static string fundingqueuestatus_pendingesign {
            get {
                return ResourceManager.GetString("fundingqueuestatus_pendingesign", resourceCulture);
            }
        }
        
        public static string fundingqueuestatus_pendingworkflow {
            get {
                return ResourceManager.GetString("fundingqueuestatus_pendingworkflow", resourceCulture);
            }
        }
        
        public static string fundingqueuestatus_signedinstore {
            get {
                return ResourceManager.GetString("fundingqueuestatus_signedinstore", resourceCulture);
            }
        }
        
        public static string fundingqueuestatus_success {
            get {
                return ResourceManager.GetString("fundingqueuestatus_success", resourceCulture);
            }
        }
        
        public static string fundingqueuestatus_waitingforask {
            get {
                return ResourceManager.GetString("fundingqueuestatus_waitingforask", resourceCulture);
            }
        }
        
        public static string fundingqueuestatus_workflowcomplete {
            get {
                return ResourceManager.GetString("fundingqueuestatus_workflowcomplete", resourceCulture);
            }
        }
        
        public static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        public static string general_configuration_language {
            get {
                return ResourceManager.GetString("general_configuration_language", resourceCulture);
            }
        }
        
        public static string general_formsubmission_success {
            get {
                return ResourceManager.GetString("general_formsubmission_success", resourceCulture);
            }
        }
        
        public static string generic_active {
            get {
                return ResourceManager.GetString("generic_active", resourceCulture);
            }
        }
        
        public static string generic_active_label {
            get {
                return ResourceManager.GetString("generic_active_label", resourceCulture);
            }
        }
        
        public static string generic_add {
            get {
                return ResourceManager.GetString("generic_add", resourceCulture);
            }
        }
        
        public static string generic_ago_label {
            get {
                return ResourceManager.GetString("generic_ago_label", resourceCulture);
            }
        }
        
        public static string generic_amount_must_not_be_negative {
            get {
                return ResourceManager.GetString("generic_amount_must_not_be_negative", resourceCulture);
            }
        }
        
        public static string generic_bad {
            get {
                return ResourceManager.GetString("generic_bad", resourceCulture);
            }
        }
        
        public static string generic_billing {
            get {
                return ResourceManager.GetString("generic_billing", resourceCulture);
            }
        }
        
        public static string generic_both_label {
            get {
                return ResourceManager.GetString("generic_both_label", resourceCulture);
            }
        }
        
        public static string generic_business_label {
            get {
                return ResourceManager.GetString("generic_business_label", resourceCulture);
            }
        }
        
        public static string generic_by_capitalized {
            get {
                return ResourceManager.GetString("generic_by_capitalized", resourceCulture);
            }
        }
        
        public static string generic_by_label {
            get {
                return ResourceManager.GetString("generic_by_label", resourceCulture);
            }
        }
        
        public static string generic_cancel_label {
            get {
                return ResourceManager.GetString("generic_cancel_label", resourceCulture);
            }
        }
        
        public static string generic_checking {
            get {
                return ResourceManager.GetString("generic_checking", resourceCulture);
            }
        }
        
        public static string generic_confirm {
            get {
                return ResourceManager.GetString("generic_confirm", resourceCulture);
            }
        }
    }
}
