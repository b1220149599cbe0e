namespace Zenlaria.Shared.Api.Models.ResourceFiles {
    public partial class Lang {

        public static string generic_confirm_delete_label {
            get {
                return ResourceManager.GetString("generic_confirm_delete_label", resourceCulture);
            }
        }

        public static string generic_continue_label {
            get {
                return ResourceManager.GetString("generic_continue_label", resourceCulture);
            }
        }

        public static string generic_created_at_label {
            get {
                return ResourceManager.GetString("generic_created_at_label", resourceCulture);
            }
        }

        public static string generic_created_by_label {
            get {
                return ResourceManager.GetString("generic_created_by_label", resourceCulture);
            }
        }

        public static string generic_created_label {
            get {
                return ResourceManager.GetString("generic_created_label", resourceCulture);
            }
        }

        public static string generic_current_document_label {
            get {
                return ResourceManager.GetString("generic_current_document_label", resourceCulture);
            }
        }

        public static string generic_date {
            get {
                return ResourceManager.GetString("generic_date", resourceCulture);
            }
        }

        public static string generic_date_range {
            get {
                return ResourceManager.GetString("generic_date_range", resourceCulture);
            }
        }

        public static string generic_delete_label {
            get {
                return ResourceManager.GetString("generic_delete_label", resourceCulture);
            }
        }

        public static string generic_denial_reason_label {
            get {
                return ResourceManager.GetString("generic_denial_reason_label", resourceCulture);
            }
        }

        public static string generic_description_label {
            get {
                return ResourceManager.GetString("generic_description_label", resourceCulture);
            }
        }

        public static string generic_direct_deposit {
            get {
                return ResourceManager.GetString("generic_direct_deposit", resourceCulture);
            }
        }

        public static string generic_do_not_call {
            get {
                return ResourceManager.GetString("generic_do_not_call", resourceCulture);
            }
        }

        public static string generic_do_not_text {
            get {
                return ResourceManager.GetString("generic_do_not_text", resourceCulture);
            }
        }

        public static string generic_editing_label {
            get {
                return ResourceManager.GetString("generic_editing_label", resourceCulture);
            }
        }

        public static string generic_eligible_for_disbursement {
            get {
                return ResourceManager.GetString("generic_eligible_for_disbursement", resourceCulture);
            }
        }

        public static string generic_enabled_label {
            get {
                return ResourceManager.GetString("generic_enabled_label", resourceCulture);
            }
        }

        public static string generic_hour_label {
            get {
                return ResourceManager.GetString("generic_hour_label", resourceCulture);
            }
        }

        public static string generic_hours_label {
            get {
                return ResourceManager.GetString("generic_hours_label", resourceCulture);
            }
        }

        public static string generic_inactive {
            get {
                return ResourceManager.GetString("generic_inactive", resourceCulture);
            }
        }

        public static string generic_inactive_label {
            get {
                return ResourceManager.GetString("generic_inactive_label", resourceCulture);
            }
        }

        public static string generic_kept {
            get {
                return ResourceManager.GetString("generic_kept", resourceCulture);
            }
        }

        public static string generic_marketing_label {
            get {
                return ResourceManager.GetString("generic_marketing_label", resourceCulture);
            }
        }

        public static string generic_na {
            get {
                return ResourceManager.GetString("generic_na", resourceCulture);
            }
        }

        public static string generic_na_capitalized {
            get {
                return ResourceManager.GetString("generic_na_capitalized", resourceCulture);
            }
        }

        public static string generic_name_label {
            get {
                return ResourceManager.GetString("generic_name_label", resourceCulture);
            }
        }

        public static string generic_no {
            get {
                return ResourceManager.GetString("generic_no", resourceCulture);
            }
        }

        public static string generic_no_capitalized {
            get {
                return ResourceManager.GetString("generic_no_capitalized", resourceCulture);
            }
        }

        public static string generic_no_expense_options {
            get {
                return ResourceManager.GetString("generic_no_expense_options", resourceCulture);
            }
        }

        public static string generic_none_label {
            get {
                return ResourceManager.GetString("generic_none_label", resourceCulture);
            }
        }

        public static string generic_not_kept {
            get {
                return ResourceManager.GetString("generic_not_kept", resourceCulture);
            }
        }

        public static string generic_not_verified {
            get {
                return ResourceManager.GetString("generic_not_verified", resourceCulture);
            }
        }

        public static string generic_note {
            get {
                return ResourceManager.GetString("generic_note", resourceCulture);
            }
        }

        public static string generic_notes_label {
            get {
                return ResourceManager.GetString("generic_notes_label", resourceCulture);
            }
        }

        public static string generic_open_label {
            get {
                return ResourceManager.GetString("generic_open_label", resourceCulture);
            }
        }

        public static string generic_option_select_prefix {
            get {
                return ResourceManager.GetString("generic_option_select_prefix", resourceCulture);
            }
        }

        public static string generic_other_label {
            get {
                return ResourceManager.GetString("generic_other_label", resourceCulture);
            }
        }

        public static string generic_previous_document_label {
            get {
                return ResourceManager.GetString("generic_previous_document_label", resourceCulture);
            }
        }

        public static string generic_properties_label {
            get {
                return ResourceManager.GetString("generic_properties_label", resourceCulture);
            }
        }

        public static string generic_public_id {
            get {
                return ResourceManager.GetString("generic_public_id", resourceCulture);
            }
        }

        public static string generic_readonly_label {
            get {
                return ResourceManager.GetString("generic_readonly_label", resourceCulture);
            }
        }

        public static string generic_save_label {
            get {
                return ResourceManager.GetString("generic_save_label", resourceCulture);
            }
        }

        public static string generic_savings {
            get {
                return ResourceManager.GetString("generic_savings", resourceCulture);
            }
        }

        public static string generic_select {
            get {
                return ResourceManager.GetString("generic_select", resourceCulture);
            }
        }

        public static string generic_setup_options {
            get {
                return ResourceManager.GetString("generic_setup_options", resourceCulture);
            }
        }

        public static string generic_status {
            get {
                return ResourceManager.GetString("generic_status", resourceCulture);
            }
        }

        public static string generic_submit_label {
            get {
                return ResourceManager.GetString("generic_submit_label", resourceCulture);
            }
        }

        public static string generic_system_user {
            get {
                return ResourceManager.GetString("generic_system_user", resourceCulture);
            }
        }

        public static string generic_updated_at_label {
            get {
                return ResourceManager.GetString("generic_updated_at_label", resourceCulture);
            }
        }

        public static string generic_updated_by_label {
            get {
                return ResourceManager.GetString("generic_updated_by_label", resourceCulture);
            }
        }

        public static string generic_upload_document_label {
            get {
                return ResourceManager.GetString("generic_upload_document_label", resourceCulture);
            }
        }

        public static string generic_user {
            get {
                return ResourceManager.GetString("generic_user", resourceCulture);
            }
        }

        public static string generic_verified {
            get {
                return ResourceManager.GetString("generic_verified", resourceCulture);
            }
        }

        public static string generic_verify {
            get {
                return ResourceManager.GetString("generic_verify", resourceCulture);
            }
        }

        public static string generic_view {
            get {
                return ResourceManager.GetString("generic_view", resourceCulture);
            }
        }

        public static string generic_warning_label {
            get {
                return ResourceManager.GetString("generic_warning_label", resourceCulture);
            }
        }

        public static string generic_yes {
            get {
                return ResourceManager.GetString("generic_yes", resourceCulture);
            }
        }

        public static string generic_yes_capitalized {
            get {
                return ResourceManager.GetString("generic_yes_capitalized", resourceCulture);
            }
        }

        public static string generic_yes_no_capitalized {
            get {
                return ResourceManager.GetString("generic_yes_no_capitalized", resourceCulture);
            }
        }

        public static string generic_yes_no_na_capitalized {
            get {
                return ResourceManager.GetString("generic_yes_no_na_capitalized", resourceCulture);
            }
        }

        public static string GL_Codes {
            get {
                return ResourceManager.GetString("GL Codes", resourceCulture);
            }
        }

        public static string Global {
            get {
                return ResourceManager.GetString("Global", resourceCulture);
            }
        }

        public static string guarantor {
            get {
                return ResourceManager.GetString("guarantor", resourceCulture);
            }
        }

        public static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }

        public static string hide_nin {
            get {
                return ResourceManager.GetString("hide_nin", resourceCulture);
            }
        }

        public static string Home {
            get {
                return ResourceManager.GetString("Home", resourceCulture);
            }
        }

        public static string Homescreen_Manager {
            get {
                return ResourceManager.GetString("Homescreen Manager", resourceCulture);
            }
        }

        public static string id_number {
            get {
                return ResourceManager.GetString("id_number", resourceCulture);
            }
        }

        public static string id_number_required {
            get {
                return ResourceManager.GetString("id_number_required", resourceCulture);
            }
        }

        public static string Import_Payments {
            get {
                return ResourceManager.GetString("Import Payments", resourceCulture);
            }
        }

        public static string Installment {
            get {
                return ResourceManager.GetString("Installment", resourceCulture);
            }
        }

        public static string installment_history_report {
            get {
                return ResourceManager.GetString("installment_history_report", resourceCulture);
            }
        }

        public static string Inter_Store_Transfer {
            get {
                return ResourceManager.GetString("Inter-Store Transfer", resourceCulture);
            }
        }

        public static string Internet_Lending {
            get {
                return ResourceManager.GetString("Internet Lending", resourceCulture);
            }
        }

        public static string Inventory {
            get {
                return ResourceManager.GetString("Inventory", resourceCulture);
            }
        }

        public static string is_invalid {
            get {
                return ResourceManager.GetString("is_invalid", resourceCulture);
            }
        }

        public static string iStream_Batches {
            get {
                return ResourceManager.GetString("iStream Batches", resourceCulture);
            }
        }

        public static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }

        public static string last_name {
            get {
                return ResourceManager.GetString("last_name", resourceCulture);
            }
        }

        public static string last_paydate {
            get {
                return ResourceManager.GetString("last_paydate", resourceCulture);
            }
        }

        public static string lastname_required {
            get {
                return ResourceManager.GetString("lastname_required", resourceCulture);
            }
        }

        public static string launchcalllog_action_openlmscalllog {
            get {
                return ResourceManager.GetString("launchcalllog_action_openlmscalllog", resourceCulture);
            }
        }

        public static string launchcalllog_createworkflow {
            get {
                return ResourceManager.GetString("launchcalllog_createworkflow", resourceCulture);
            }
        }

        public static string launchcalllog_createworkflow_error_message {
            get {
                return ResourceManager.GetString("launchcalllog_createworkflow_error_message", resourceCulture);
            }
        }

        public static string launchcalllog_createworkflow_error_title {
            get {
                return ResourceManager.GetString("launchcalllog_createworkflow_error_title", resourceCulture);
            }
        }

        public static string launchcalllog_selectworkflow_default {
            get {
                return ResourceManager.GetString("launchcalllog_selectworkflow_default", resourceCulture);
            }
        }

        public static string launchcalllog_selectworkflow_label {
            get {
                return ResourceManager.GetString("launchcalllog_selectworkflow_label", resourceCulture);
            }
        }

        public static string launchcalllog_selectworkflow_nocomponentworkflows {
            get {
                return ResourceManager.GetString("launchcalllog_selectworkflow_nocomponentworkflows", resourceCulture);
            }
        }

        public static string launchcalllog_selectworkflow_title {
            get {
                return ResourceManager.GetString("launchcalllog_selectworkflow_title", resourceCulture);
            }
        }

        public static string Lead_Filters {
            get {
                return ResourceManager.GetString("Lead Filters", resourceCulture);
            }
        }

        public static string Lead_Providers {
            get {
                return ResourceManager.GetString("Lead Providers", resourceCulture);
            }
        }

        public static string Leads {
            get {
                return ResourceManager.GetString("Leads", resourceCulture);
            }
        }

        public static string Lender {
            get {
                return ResourceManager.GetString("Lender", resourceCulture);
            }
        }

        public static string Lending {
            get {
                return ResourceManager.GetString("Lending", resourceCulture);
            }
        }

        public static string Lendors {
            get {
                return ResourceManager.GetString("Lendors", resourceCulture);
            }
        }

        public static string Light {
            get {
                return ResourceManager.GetString("Light", resourceCulture);
            }
        }

        public static string Line_of_Credit {
            get {
                return ResourceManager.GetString("Line of Credit", resourceCulture);
            }
        }

        public static string ListTeams_Active {
            get {
                return ResourceManager.GetString("ListTeams_Active", resourceCulture);
            }
        }

        public static string ListTeams_AddTeam {
            get {
                return ResourceManager.GetString("ListTeams_AddTeam", resourceCulture);
            }
        }

        public static string ListTeams_Changelog {
            get {
                return ResourceManager.GetString("ListTeams_Changelog", resourceCulture);
            }
        }

        public static string ListTeams_Members {
            get {
                return ResourceManager.GetString("ListTeams_Members", resourceCulture);
            }
        }

        public static string ListTeams_Name {
            get {
                return ResourceManager.GetString("ListTeams_Name", resourceCulture);
            }
        }

        public static string ListTeams_Sequence {
            get {
                return ResourceManager.GetString("ListTeams_Sequence", resourceCulture);
            }
        }

        public static string ListTeams_Supervisors {
            get {
                return ResourceManager.GetString("ListTeams_Supervisors", resourceCulture);
            }
        }

        public static string ListTeams_Title {
            get {
                return ResourceManager.GetString("ListTeams_Title", resourceCulture);
            }
        }

        public static string Live_Check_Campaigns {
            get {
                return ResourceManager.GetString("Live Check Campaigns", resourceCulture);
            }
        }

        public static string Live_Checks_Deposited {
            get {
                return ResourceManager.GetString("Live Checks Deposited", resourceCulture);
            }
        }

        public static string loan_amount {
            get {
                return ResourceManager.GetString("loan_amount", resourceCulture);
            }
        }

        public static string Loan_Application {
            get {
                return ResourceManager.GetString("Loan Application", resourceCulture);
            }
        }

        public static string loan_application_info_title {
            get {
                return ResourceManager.GetString("loan_application_info_title", resourceCulture);
            }
        }

        public static string Loan_Approval_Queue {
            get {
                return ResourceManager.GetString("Loan Approval Queue", resourceCulture);
            }
        }

        public static string Loan_Finder {
            get {
                return ResourceManager.GetString("Loan Finder", resourceCulture);
            }
        }

        public static string Loan_Funding_Queue {
            get {
                return ResourceManager.GetString("Loan Funding Queue", resourceCulture);
            }
        }

        public static string loan_note_alert_header {
            get {
                return ResourceManager.GetString("loan_note_alert_header", resourceCulture);
            }
        }

        public static string loan_note_alert_sub_header {
            get {
                return ResourceManager.GetString("loan_note_alert_sub_header", resourceCulture);
            }
        }

        public static string loan_type {
            get {
                return ResourceManager.GetString("loan_type", resourceCulture);
            }
        }

        public static string loanfees_effectivedate {
            get {
                return ResourceManager.GetString("loanfees_effectivedate", resourceCulture);
            }
        }

        public static string loanfees_feename {
            get {
                return ResourceManager.GetString("loanfees_feename", resourceCulture);
            }
        }

        public static string loanfees_rate {
            get {
                return ResourceManager.GetString("loanfees_rate", resourceCulture);
            }
        }

        public static string LoanId {
            get {
                return ResourceManager.GetString("LoanId", resourceCulture);
            }
        }

        public static string loaninformation_APR {
            get {
                return ResourceManager.GetString("loaninformation_APR", resourceCulture);
            }
        }

        public static string loaninformation_autopay {
            get {
                return ResourceManager.GetString("loaninformation_autopay", resourceCulture);
            }
        }

        public static string loaninformation_availablecash {
            get {
                return ResourceManager.GetString("loaninformation_availablecash", resourceCulture);
            }
        }

        public static string loaninformation_availablecredit {
            get {
                return ResourceManager.GetString("loaninformation_availablecredit", resourceCulture);
            }
        }

        public static string loaninformation_balance {
            get {
                return ResourceManager.GetString("loaninformation_balance", resourceCulture);
            }
        }

        public static string loaninformation_baseloanamount {
            get {
                return ResourceManager.GetString("loaninformation_baseloanamount", resourceCulture);
            }
        }

        public static string loaninformation_creditlimit {
            get {
                return ResourceManager.GetString("loaninformation_creditlimit", resourceCulture);
            }
        }

        public static string loaninformation_drawamount {
            get {
                return ResourceManager.GetString("loaninformation_drawamount", resourceCulture);
            }
        }

        public static string loaninformation_enrolledinautopay {
            get {
                return ResourceManager.GetString("loaninformation_enrolledinautopay", resourceCulture);
            }
        }

        public static string loaninformation_firstduedate {
            get {
                return ResourceManager.GetString("loaninformation_firstduedate", resourceCulture);
            }
        }

        public static string loaninformation_fundingdate {
            get {
                return ResourceManager.GetString("loaninformation_fundingdate", resourceCulture);
            }
        }

        public static string loaninformation_loandetail {
            get {
                return ResourceManager.GetString("loaninformation_loandetail", resourceCulture);
            }
        }

        public static string loaninformation_loandid {
            get {
                return ResourceManager.GetString("loaninformation_loandid", resourceCulture);
            }
        }

        public static string loaninformation_loandmodel {
            get {
                return ResourceManager.GetString("loaninformation_loandmodel", resourceCulture);
            }
        }

        public static string loaninformation_loandstatus {
            get {
                return ResourceManager.GetString("loaninformation_loandstatus", resourceCulture);
            }
        }

        public static string loaninformation_numberofpayments {
            get {
                return ResourceManager.GetString("loaninformation_numberofpayments", resourceCulture);
            }
        }

        public static string loaninformation_originationdate {
            get {
                return ResourceManager.GetString("loaninformation_originationdate", resourceCulture);
            }
        }

        public static string loaninformation_requestedamount {
            get {
                return ResourceManager.GetString("loaninformation_requestedamount", resourceCulture);
            }
        }

        public static string loaninformation_store {
            get {
                return ResourceManager.GetString("loaninformation_store", resourceCulture);
            }
        }

        public static string loaninformation_totalloanamount {
            get {
                return ResourceManager.GetString("loaninformation_totalloanamount", resourceCulture);
            }
        }

        public static string loanpaymentschedule_days {
            get {
                return ResourceManager.GetString("loanpaymentschedule_days", resourceCulture);
            }
        }

        public static string loanpaymentschedule_paymentamount {
            get {
                return ResourceManager.GetString("loanpaymentschedule_paymentamount", resourceCulture);
            }
        }

        public static string loanpaymentschedule_paymentnumber {
            get {
                return ResourceManager.GetString("loanpaymentschedule_paymentnumber", resourceCulture);
            }
        }

        public static string loanpaymentschedule_periodend {
            get {
                return ResourceManager.GetString("loanpaymentschedule_periodend", resourceCulture);
            }
        }

        public static string loanpaymentschedule_periodstart {
            get {
                return ResourceManager.GetString("loanpaymentschedule_periodstart", resourceCulture);
            }
        }

        public static string loansigningstatus_notsigned {
            get {
                return ResourceManager.GetString("loansigningstatus_notsigned", resourceCulture);
            }
        }

        public static string LOC_Statements__v1_ {
            get {
                return ResourceManager.GetString("LOC Statements (v1)", resourceCulture);
            }
        }

        public static string LOC_Statements__v2_ {
            get {
                return ResourceManager.GetString("LOC Statements (v2)", resourceCulture);
            }
        }

        public static string location_finder {
            get {
                return ResourceManager.GetString("location_finder", resourceCulture);
            }
        }

        public static string Menu_Search {
            get {
                return ResourceManager.GetString("Menu Search", resourceCulture);
            }
        }

        public static string Metro2_Files {
            get {
                return ResourceManager.GetString("Metro2 Files", resourceCulture);
            }
        }

        public static string misc_sales {
            get {
                return ResourceManager.GetString("misc_sales", resourceCulture);
            }
        }

        public static string Mobile_Profile {
            get {
                return ResourceManager.GetString("Mobile Profile", resourceCulture);
            }
        }

        public static string Modify_Entry {
            get {
                return ResourceManager.GetString("Modify Entry", resourceCulture);
            }
        }

        public static string must_have_9_digits {
            get {
                return ResourceManager.GetString("must_have_9_digits", resourceCulture);
            }
        }

        public static string must_match {
            get {
                return ResourceManager.GetString("must_match", resourceCulture);
            }
        }

        public static string must_only_have_numbers {
            get {
                return ResourceManager.GetString("must_only_have_numbers", resourceCulture);
            }
        }

        public static string My_Account {
            get {
                return ResourceManager.GetString("My Account", resourceCulture);
            }
        }

        public static string new_coowner {
            get {
                return ResourceManager.GetString("new-coowner", resourceCulture);
            }
        }

        public static string next {
            get {
                return ResourceManager.GetString("next", resourceCulture);
            }
        }

        public static string no_status {
            get {
                return ResourceManager.GetString("no_status", resourceCulture);
            }
        }

        public static string notes_addnote_header {
            get {
                return ResourceManager.GetString("notes_addnote_header", resourceCulture);
            }
        }

        public static string notes_content_label {
            get {
                return ResourceManager.GetString("notes_content_label", resourceCulture);
            }
        }

        public static string notes_submit_label {
            get {
                return ResourceManager.GetString("notes_submit_label", resourceCulture);
            }
        }

        public static string notes_title_label {
            get {
                return ResourceManager.GetString("notes_title_label", resourceCulture);
            }
        }

        public static string notes_view_header {
            get {
                return ResourceManager.GetString("notes_view_header", resourceCulture);
            }
        }

        public static string num_nsfs {
            get {
                return ResourceManager.GetString("num_nsfs", resourceCulture);
            }
        }

        public static string OERP {
            get {
                return ResourceManager.GetString("OERP", resourceCulture);
            }
        }

        public static string ofac_match_add_to_whitelist {
            get {
                return ResourceManager.GetString("ofac_match_add_to_whitelist", resourceCulture);
            }
        }

        public static string ofac_match_address {
            get {
                return ResourceManager.GetString("ofac_match_address", resourceCulture);
            }
        }

        public static string ofac_match_aka {
            get {
                return ResourceManager.GetString("ofac_match_aka", resourceCulture);
            }
        }

        public static string ofac_match_birthdate {
            get {
                return ResourceManager.GetString("ofac_match_birthdate", resourceCulture);
            }
        }

        public static string officer {
            get {
                return ResourceManager.GetString("officer", resourceCulture);
            }
        }

        public static string ok {
            get {
                return ResourceManager.GetString("ok", resourceCulture);
            }
        }

        public static string omnia_pay_card_holder_name {
            get {
                return ResourceManager.GetString("omnia_pay_card_holder_name", resourceCulture);
            }
        }

        public static string omnia_pay_first_last {
            get {
                return ResourceManager.GetString("omnia_pay_first_last", resourceCulture);
            }
        }

        public static string omnia_pay_zip {
            get {
                return ResourceManager.GetString("omnia_pay_zip", resourceCulture);
            }
        }

        public static string On_Board_Queue {
            get {
                return ResourceManager.GetString("On-Board Queue", resourceCulture);
            }
        }

        public static string only_numbers_letters_allowed {
            get {
                return ResourceManager.GetString("only_numbers_letters_allowed", resourceCulture);
            }
        }

        public static string Open_Drawer {
            get {
                return ResourceManager.GetString("Open Drawer", resourceCulture);
            }
        }

        public static string Options {
            get {
                return ResourceManager.GetString("Options", resourceCulture);
            }
        }

        public static string or {
            get {
                return ResourceManager.GetString("or", resourceCulture);
            }
        }

        public static string Oracle_ID {
            get {
                return ResourceManager.GetString("Oracle ID", resourceCulture);
            }
        }

        public static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }

        public static string out_for_repo {
            get {
                return ResourceManager.GetString("out_for_repo", resourceCulture);
            }
        }

        public static string Overview {
            get {
                return ResourceManager.GetString("Overview", resourceCulture);
            }
        }

        public static string partnerpayemnt_error_nopartnerdetail {
            get {
                return ResourceManager.GetString("partnerpayemnt_error_nopartnerdetail", resourceCulture);
            }
        }

        public static string partnerpayment_error_achonly {
            get {
                return ResourceManager.GetString("partnerpayment_error_achonly", resourceCulture);
            }
        }

        public static string partnerpayment_error_nocutofftimefound {
            get {
                return ResourceManager.GetString("partnerpayment_error_nocutofftimefound", resourceCulture);
            }
        }

        public static string Partners {
            get {
                return ResourceManager.GetString("Partners", resourceCulture);
            }
        }

        public static string Passcodes {
            get {
                return ResourceManager.GetString("Passcodes", resourceCulture);
            }
        }

        public static string password {
            get {
                return ResourceManager.GetString("password", resourceCulture);
            }
        }

        public static string password_recovery_options {
            get {
                return ResourceManager.GetString("password_recovery_options", resourceCulture);
            }
        }

        public static string password_reset {
            get {
                return ResourceManager.GetString("password_reset", resourceCulture);
            }
        }

        public static string password_reset_body {
            get {
                return ResourceManager.GetString("password_reset_body", resourceCulture);
            }
        }

        public static string Past_Due_to_ACH {
            get {
                return ResourceManager.GetString("Past Due to ACH", resourceCulture);
            }
        }

        public static string pay_amount {
            get {
                return ResourceManager.GetString("pay_amount", resourceCulture);
            }
        }

        public static string Pay_Frequencies {
            get {
                return ResourceManager.GetString("Pay Frequencies", resourceCulture);
            }
        }

        public static string pay_frequency {
            get {
                return ResourceManager.GetString("pay_frequency", resourceCulture);
            }
        }

        public static string payliance_message {
            get {
                return ResourceManager.GetString("payliance_message", resourceCulture);
            }
        }

        public static string Payment_Sources {
            get {
                return ResourceManager.GetString("Payment Sources", resourceCulture);
            }
        }

        public static string Petty_Cash {
            get {
                return ResourceManager.GetString("Petty Cash", resourceCulture);
            }
        }

        public static string phone_number {
            get {
                return ResourceManager.GetString("phone_number", resourceCulture);
            }
        }

        public static string phone_number_already_in_use_by_at_store_formatstring {
            get {
                return ResourceManager.GetString("phone_number_already_in_use_by_at_store_formatstring", resourceCulture);
            }
        }

        public static string phone_number_already_in_use_by_formatstring {
            get {
                return ResourceManager.GetString("phone_number_already_in_use_by_formatstring", resourceCulture);
            }
        }

        public static string phone_number_already_in_use_by_link_formatstring {
            get {
                return ResourceManager.GetString("phone_number_already_in_use_by_link_formatstring", resourceCulture);
            }
        }

        public static string phone_verification_cell_phone_verified {
            get {
                return ResourceManager.GetString("phone_verification_cell_phone_verified", resourceCulture);
            }
        }

        public static string phone_verification_code_doesnt_match {
            get {
                return ResourceManager.GetString("phone_verification_code_doesnt_match", resourceCulture);
            }
        }

        public static string phone_verification_confirm {
            get {
                return ResourceManager.GetString("phone_verification_confirm", resourceCulture);
            }
        }

        public static string phone_verification_confirm_code {
            get {
                return ResourceManager.GetString("phone_verification_confirm_code", resourceCulture);
            }
        }

        public static string phone_verification_home_phone_verified {
            get {
                return ResourceManager.GetString("phone_verification_home_phone_verified", resourceCulture);
            }
        }

        public static string phone_verification_missing_cell_type {
            get {
                return ResourceManager.GetString("phone_verification_missing_cell_type", resourceCulture);
            }
        }

        public static string phone_verification_phonenumber {
            get {
                return ResourceManager.GetString("phone_verification_phonenumber", resourceCulture);
            }
        }

        public static string phone_verification_resend_code {
            get {
                return ResourceManager.GetString("phone_verification_resend_code", resourceCulture);
            }
        }

        public static string phone_verification_send_code {
            get {
                return ResourceManager.GetString("phone_verification_send_code", resourceCulture);
            }
        }

        public static string phone_verification_service_error {
            get {
                return ResourceManager.GetString("phone_verification_service_error", resourceCulture);
            }
        }

        public static string phone_verification_verification_code {
            get {
                return ResourceManager.GetString("phone_verification_verification_code", resourceCulture);
            }
        }

        public static string phone_verification_verification_status {
            get {
                return ResourceManager.GetString("phone_verification_verification_status", resourceCulture);
            }
        }

        public static string phone_verification_work_phone_verified {
            get {
                return ResourceManager.GetString("phone_verification_work_phone_verified", resourceCulture);
            }
        }

        public static string phone_verificiation_text_opt_in {
            get {
                return ResourceManager.GetString("phone_verificiation_text_opt_in", resourceCulture);
            }
        }

        public static string primary {
            get {
                return ResourceManager.GetString("primary", resourceCulture);
            }
        }

        public static string principal {
            get {
                return ResourceManager.GetString("principal", resourceCulture);
            }
        }

        public static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }

        public static string print_application {
            get {
                return ResourceManager.GetString("print_application", resourceCulture);
            }
        }

        public static string Print_Manager {
            get {
                return ResourceManager.GetString("Print Manager", resourceCulture);
            }
        }

        public static string profile_customer_support_message {
            get {
                return ResourceManager.GetString("profile_customer_support_message", resourceCulture);
            }
        }

        public static string profile_customer_support_message_noData {
            get {
                return ResourceManager.GetString("profile_customer_support_message_noData", resourceCulture);
            }
        }

        public static string Promo_Card {
            get {
                return ResourceManager.GetString("Promo Card", resourceCulture);
            }
        }

        public static string purpose_of_loan {
            get {
                return ResourceManager.GetString("purpose_of_loan", resourceCulture);
            }
        }

        public static string Quick_Actions {
            get {
                return ResourceManager.GetString("Quick Actions", resourceCulture);
            }
        }

        public static string quote_cancelled {
            get {
                return ResourceManager.GetString("quote_cancelled", resourceCulture);
            }
        }

        public static string quote_created {
            get {
                return ResourceManager.GetString("quote_created", resourceCulture);
            }
        }

        public static string quote_declined {
            get {
                return ResourceManager.GetString("quote_declined", resourceCulture);
            }
        }

        public static string quote_loan_created {
            get {
                return ResourceManager.GetString("quote_loan_created", resourceCulture);
            }
        }

        public static string quote_prepared_by {
            get {
                return ResourceManager.GetString("quote_prepared_by", resourceCulture);
            }
        }

        public static string quotes {
            get {
                return ResourceManager.GetString("quotes", resourceCulture);
            }
        }

        public static string Receive_Inventory {
            get {
                return ResourceManager.GetString("Receive Inventory", resourceCulture);
            }
        }

        public static string Recent {
            get {
                return ResourceManager.GetString("Recent", resourceCulture);
            }
        }

        public static string Referral_Payment {
            get {
                return ResourceManager.GetString("Referral Payment", resourceCulture);
            }
        }

        public static string refine_search {
            get {
                return ResourceManager.GetString("refine_search", resourceCulture);
            }
        }

        public static string Regional_Manager {
            get {
                return ResourceManager.GetString("Regional Manager", resourceCulture);
            }
        }

        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }

        public static string Repo_Log_Queue {
            get {
                return ResourceManager.GetString("Repo Log Queue", resourceCulture);
            }
        }

        public static string repoed {
            get {
                return ResourceManager.GetString("repoed", resourceCulture);
            }
        }

        public static string report_categories {
            get {
                return ResourceManager.GetString("report_categories", resourceCulture);
            }
        }
    }
}
