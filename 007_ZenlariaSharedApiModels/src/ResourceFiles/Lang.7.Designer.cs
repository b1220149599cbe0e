namespace Zenlaria.Shared.Api.Models.ResourceFiles {
    using System;
    
    
    public partial class Lang {
        
        public static string Report_Manager {
            get {
                return ResourceManager.GetString("Report Manager", resourceCulture);
            }
        }

        public static string Report_Name {
            get {
                return ResourceManager.GetString("Report Name", resourceCulture);
            }
        }
        
        public static string Report_Search {
            get {
                return ResourceManager.GetString("Report Search", resourceCulture);
            }
        }
        
        public static string Reportrundate {
            get {
                return ResourceManager.GetString("Reportrundate", resourceCulture);
            }
        }

        public static string Reports {
            get {
                return ResourceManager.GetString("Reports", resourceCulture);
            }
        }
        
        public static string reports_header {
            get {
                return ResourceManager.GetString("reports_header", resourceCulture);
            }
        }
        
        public static string Required {
            get {
                return ResourceManager.GetString("Required", resourceCulture);
            }
        }
        
        public static string required_field {
            get {
                return ResourceManager.GetString("required_field", resourceCulture);
            }
        }
        
        public static string Required_Fields {
            get {
                return ResourceManager.GetString("Required Fields", resourceCulture);
            }
        }
        
        public static string required_placeholder {
            get {
                return ResourceManager.GetString("required_placeholder", resourceCulture);
            }
        }

        public static string Return_Adv_Pmt_Checks {
            get {
                return ResourceManager.GetString("Return Adv/Pmt Checks", resourceCulture);
            }
        }
        
        public static string Right_to_Cure {
            get {
                return ResourceManager.GetString("Right to Cure", resourceCulture);
            }
        }

        public static string Roles {
            get {
                return ResourceManager.GetString("Roles", resourceCulture);
            }
        }

        public static string Rules {
            get {
                return ResourceManager.GetString("Rules", resourceCulture);
            }
        }

        public static string Sales {
            get {
                return ResourceManager.GetString("Sales", resourceCulture);
            }
        }

        public static string ScheduleId {
            get {
                return ResourceManager.GetString("ScheduleId", resourceCulture);
            }
        }

        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }

        public static string search_add_custom_field {
            get {
                return ResourceManager.GetString("search_add_custom_field", resourceCulture);
            }
        }
        
        public static string search_advanced_search_title {
            get {
                return ResourceManager.GetString("search_advanced_search_title", resourceCulture);
            }
        }
        
        public static string search_again {
            get {
                return ResourceManager.GetString("search_again", resourceCulture);
            }
        }
        
        public static string search_customfield_category {
            get {
                return ResourceManager.GetString("search_customfield_category", resourceCulture);
            }
        }
        
        public static string search_customfield_fieldname {
            get {
                return ResourceManager.GetString("search_customfield_fieldname", resourceCulture);
            }
        }
        
        public static string search_customfield_selections_header {
            get {
                return ResourceManager.GetString("search_customfield_selections_header", resourceCulture);
            }
        }
        
        public static string search_customfield_value {
            get {
                return ResourceManager.GetString("search_customfield_value", resourceCulture);
            }
        }
        
        public static string search_customfields_header {
            get {
                return ResourceManager.GetString("search_customfields_header", resourceCulture);
            }
        }
        
        public static string search_exceeded_limit_warning {
            get {
                return ResourceManager.GetString("search_exceeded_limit_warning", resourceCulture);
            }
        }
        
        public static string search_filter_required_message {
            get {
                return ResourceManager.GetString("search_filter_required_message", resourceCulture);
            }
        }
        
        public static string search_id_security {
            get {
                return ResourceManager.GetString("search_id_security", resourceCulture);
            }
        }
        
        public static string search_return_all_records {
            get {
                return ResourceManager.GetString("search_return_all_records", resourceCulture);
            }
        }
        
        public static string security_questions {
            get {
                return ResourceManager.GetString("security_questions", resourceCulture);
            }
        }
        
        public static string select {
            get {
                return ResourceManager.GetString("select", resourceCulture);
            }
        }

        public static string SendDate {
            get {
                return ResourceManager.GetString("SendDate", resourceCulture);
            }
        }

        public static string Services {
            get {
                return ResourceManager.GetString("Services", resourceCulture);
            }
        }
        
        public static string Servicing_and_Collections_Agencies {
            get {
                return ResourceManager.GetString("Servicing and Collections Agencies", resourceCulture);
            }
        }
        
        public static string servicing_ui_view {
            get {
                return ResourceManager.GetString("servicing_ui_view", resourceCulture);
            }
        }
        
        public static string Setup {
            get {
                return ResourceManager.GetString("Setup", resourceCulture);
            }
        }
        
        public static string show_nin {
            get {
                return ResourceManager.GetString("show_nin", resourceCulture);
            }
        }
        
        public static string Signed_Info {
            get {
                return ResourceManager.GetString("Signed_Info", resourceCulture);
            }
        }

        public static string Snapshot {
            get {
                return ResourceManager.GetString("Snapshot", resourceCulture);
            }
        }
        
        public static string sold {
            get {
                return ResourceManager.GetString("sold", resourceCulture);
            }
        }
        
        public static string SSN {
            get {
                return ResourceManager.GetString("SSN", resourceCulture);
            }
        }
        
        public static string ssn_must_match {
            get {
                return ResourceManager.GetString("ssn_must_match", resourceCulture);
            }
        }

        public static string ssn_only_numbers {
            get {
                return ResourceManager.GetString("ssn_only_numbers", resourceCulture);
            }
        }
        
        public static string ssn_required {
            get {
                return ResourceManager.GetString("ssn_required", resourceCulture);
            }
        }

        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }

        public static string Store {
            get {
                return ResourceManager.GetString("Store", resourceCulture);
            }
        }

        public static string Store_Documents {
            get {
                return ResourceManager.GetString("Store Documents", resourceCulture);
            }
        }

        public static string Store_Hours {
            get {
                return ResourceManager.GetString("Store Hours", resourceCulture);
            }
        }

        public static string Stores {
            get {
                return ResourceManager.GetString("Stores", resourceCulture);
            }
        }

        public static string Sub_Statuses {
            get {
                return ResourceManager.GetString("Sub Statuses", resourceCulture);
            }
        }

        public static string Submit {
            get {
                return ResourceManager.GetString("Submit", resourceCulture);
            }
        }

        public static string submit_and_print_app {
            get {
                return ResourceManager.GetString("submit_and_print_app", resourceCulture);
            }
        }

        public static string submit_app_for_review {
            get {
                return ResourceManager.GetString("submit_app_for_review", resourceCulture);
            }
        }
        
        public static string System_Date {
            get {
                return ResourceManager.GetString("System Date", resourceCulture);
            }
        }
        
        public static string System_Info {
            get {
                return ResourceManager.GetString("System Info", resourceCulture);
            }
        }
        
        public static string System_Job_Queue {
            get {
                return ResourceManager.GetString("System Job Queue", resourceCulture);
            }
        }
        
        public static string System_Jobs {
            get {
                return ResourceManager.GetString("System Jobs", resourceCulture);
            }
        }
        
        public static string team_members_validation {
            get {
                return ResourceManager.GetString("team_members_validation", resourceCulture);
            }
        }
        
        public static string team_name_validation {
            get {
                return ResourceManager.GetString("team_name_validation", resourceCulture);
            }
        }
        
        public static string text_message {
            get {
                return ResourceManager.GetString("text_message", resourceCulture);
            }
        }
        
        public static string Time_Clock {
            get {
                return ResourceManager.GetString("Time Clock", resourceCulture);
            }
        }
        
        public static string Time_Reports {
            get {
                return ResourceManager.GetString("Time Reports", resourceCulture);
            }
        }

        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        public static string Title_Loan {
            get {
                return ResourceManager.GetString("Title Loan", resourceCulture);
            }
        }
        
        public static string Title_Log_Queue {
            get {
                return ResourceManager.GetString("Title Log Queue", resourceCulture);
            }
        }
        
        public static string Tools {
            get {
                return ResourceManager.GetString("Tools", resourceCulture);
            }
        }
        
        public static string Transaction_Data_Export {
            get {
                return ResourceManager.GetString("Transaction Data Export", resourceCulture);
            }
        }
        
        public static string Transaction_Types {
            get {
                return ResourceManager.GetString("Transaction Types", resourceCulture);
            }
        }
        
        public static string Transactions {
            get {
                return ResourceManager.GetString("Transactions", resourceCulture);
            }
        }
        
        public static string Trial_Balance {
            get {
                return ResourceManager.GetString("Trial Balance", resourceCulture);
            }
        }
        
        public static string Trustee_Pmt_Exceptions {
            get {
                return ResourceManager.GetString("Trustee Pmt Exceptions", resourceCulture);
            }
        }
        
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        public static string Unapproved {
            get {
                return ResourceManager.GetString("Unapproved", resourceCulture);
            }
        }
        
        public static string username {
            get {
                return ResourceManager.GetString("username", resourceCulture);
            }
        }
        
        public static string username_email {
            get {
                return ResourceManager.GetString("username_email", resourceCulture);
            }
        }
        
        public static string username_email_not_found {
            get {
                return ResourceManager.GetString("username_email_not_found", resourceCulture);
            }
        }
        
        public static string username_email_required {
            get {
                return ResourceManager.GetString("username_email_required", resourceCulture);
            }
        }
        
        public static string UserPicker_AddUser {
            get {
                return ResourceManager.GetString("UserPicker_AddUser", resourceCulture);
            }
        }
        
        public static string UserPicker_ClearFilterButton {
            get {
                return ResourceManager.GetString("UserPicker_ClearFilterButton", resourceCulture);
            }
        }
        
        public static string UserPicker_DoneButton {
            get {
                return ResourceManager.GetString("UserPicker_DoneButton", resourceCulture);
            }
        }
        
        public static string UserPicker_Keyword {
            get {
                return ResourceManager.GetString("UserPicker_Keyword", resourceCulture);
            }
        }
        
        public static string UserPicker_NoSelection {
            get {
                return ResourceManager.GetString("UserPicker_NoSelection", resourceCulture);
            }
        }
        
        public static string UserPicker_Role {
            get {
                return ResourceManager.GetString("UserPicker_Role", resourceCulture);
            }
        }
        
        public static string UserPicker_SearchButton {
            get {
                return ResourceManager.GetString("UserPicker_SearchButton", resourceCulture);
            }
        }
        
        public static string UserPicker_Team {
            get {
                return ResourceManager.GetString("UserPicker_Team", resourceCulture);
            }
        }
        
        public static string UserPicker_Type {
            get {
                return ResourceManager.GetString("UserPicker_Type", resourceCulture);
            }
        }
        
        public static string Users {
            get {
                return ResourceManager.GetString("Users", resourceCulture);
            }
        }
        
        public static string Vehicle_Sale_Docs {
            get {
                return ResourceManager.GetString("Vehicle Sale Docs", resourceCulture);
            }
        }
        
        public static string Vendors {
            get {
                return ResourceManager.GetString("Vendors", resourceCulture);
            }
        }
        
        public static string veristop_error_message {
            get {
                return ResourceManager.GetString("veristop_error_message", resourceCulture);
            }
        }
        
        public static string veristop_responsemessaage_default {
            get {
                return ResourceManager.GetString("veristop_responsemessaage_default", resourceCulture);
            }
        }
        
        public static string veristop_responsemessage_1000_positive {
            get {
                return ResourceManager.GetString("veristop_responsemessage_1000_positive", resourceCulture);
            }
        }
        
        public static string veristop_responsemessage_1001_noaccountinfo {
            get {
                return ResourceManager.GetString("veristop_responsemessage_1001_noaccountinfo", resourceCulture);
            }
        }
        
        public static string veristop_responsemessage_1002_nonach {
            get {
                return ResourceManager.GetString("veristop_responsemessage_1002_nonach", resourceCulture);
            }
        }
        
        public static string veristop_responsemessage_1003_negative {
            get {
                return ResourceManager.GetString("veristop_responsemessage_1003_negative", resourceCulture);
            }
        }
        
        public static string veristop_responsemessage_1004_invalidrouting {
            get {
                return ResourceManager.GetString("veristop_responsemessage_1004_invalidrouting", resourceCulture);
            }
        }
        
        public static string veristop_responsemessage_1005_nonach {
            get {
                return ResourceManager.GetString("veristop_responsemessage_1005_nonach", resourceCulture);
            }
        }
        
        public static string veristop_responsemessage_9000_unabletoconnect {
            get {
                return ResourceManager.GetString("veristop_responsemessage_9000_unabletoconnect", resourceCulture);
            }
        }
        
        public static string veristop_success_message {
            get {
                return ResourceManager.GetString("veristop_success_message", resourceCulture);
            }
        }
        
        public static string veristop_validate_button_label {
            get {
                return ResourceManager.GetString("veristop_validate_button_label", resourceCulture);
            }
        }
        
        public static string veritec_id {
            get {
                return ResourceManager.GetString("veritec_id", resourceCulture);
            }
        }
        
        public static string veritstop_error_routing_and_accountnumber_needed {
            get {
                return ResourceManager.GetString("veritstop_error_routing_and_accountnumber_needed", resourceCulture);
            }
        }
        
        public static string View_Sent_Items {
            get {
                return ResourceManager.GetString("View Sent Items", resourceCulture);
            }
        }
        
        public static string Void_Reprint_Transaction {
            get {
                return ResourceManager.GetString("Void/Reprint Transaction", resourceCulture);
            }
        }
        
        public static string welcome {
            get {
                return ResourceManager.GetString("welcome", resourceCulture);
            }
        }
        
        public static string Withdraw_Cash {
            get {
                return ResourceManager.GetString("Withdraw Cash", resourceCulture);
            }
        }
        
        public static string workflow_action_appointment {
            get {
                return ResourceManager.GetString("workflow_action_appointment", resourceCulture);
            }
        }

        public static string workflow_actions_create_appointment {
            get {
                return ResourceManager.GetString("workflow_actions_create_appointment", resourceCulture);
            }
        }
        
        public static string workflow_actions_example {
            get {
                return ResourceManager.GetString("workflow_actions_example", resourceCulture);
            }
        }
        
        public static string workflow_actions_header {
            get {
                return ResourceManager.GetString("workflow_actions_header", resourceCulture);
            }
        }
        
        public static string workflow_actions_initiate_denial {
            get {
                return ResourceManager.GetString("workflow_actions_initiate_denial", resourceCulture);
            }
        }

        public static string workflow_actions_request_documents {
            get {
                return ResourceManager.GetString("workflow_actions_request_documents", resourceCulture);
            }
        }

        public static string workflow_actions_withdraw_application {
            get {
                return ResourceManager.GetString("workflow_actions_withdraw_application", resourceCulture);
            }
        }
        
        public static string workflow_activity_log {
            get {
                return ResourceManager.GetString("workflow_activity_log", resourceCulture);
            }
        }
        
        public static string workflow_activity_log_warning {
            get {
                return ResourceManager.GetString("workflow_activity_log_warning", resourceCulture);
            }
        }

        public static string workflow_add_definition_title {
            get {
                return ResourceManager.GetString("workflow_add_definition_title", resourceCulture);
            }
        }
        
        public static string workflow_automatic_lock {
            get {
                return ResourceManager.GetString("workflow_automatic_lock", resourceCulture);
            }
        }
        
        public static string workflow_common_auto_completing_message {
            get {
                return ResourceManager.GetString("workflow_common_auto_completing_message", resourceCulture);
            }
        }
        
        public static string workflow_common_auto_completing_title {
            get {
                return ResourceManager.GetString("workflow_common_auto_completing_title", resourceCulture);
            }
        }
        
        public static string workflow_common_close {
            get {
                return ResourceManager.GetString("workflow_common_close", resourceCulture);
            }
        }
        
        public static string workflow_common_finish_error_alreadyfinished {
            get {
                return ResourceManager.GetString("workflow_common_finish_error_alreadyfinished", resourceCulture);
            }
        }
        
        public static string workflow_common_finish_error_message {
            get {
                return ResourceManager.GetString("workflow_common_finish_error_message", resourceCulture);
            }
        }
        
        public static string workflow_common_finish_error_title {
            get {
                return ResourceManager.GetString("workflow_common_finish_error_title", resourceCulture);
            }
        }
        
        public static string workflow_common_finish_success_message {
            get {
                return ResourceManager.GetString("workflow_common_finish_success_message", resourceCulture);
            }
        }
        
        public static string workflow_common_finish_success_title {
            get {
                return ResourceManager.GetString("workflow_common_finish_success_title", resourceCulture);
            }
        }
        
        public static string workflow_common_inactive_header {
            get {
                return ResourceManager.GetString("workflow_common_inactive_header", resourceCulture);
            }
        }
        
        public static string workflow_common_title {
            get {
                return ResourceManager.GetString("workflow_common_title", resourceCulture);
            }
        }
        
        public static string workflow_component {
            get {
                return ResourceManager.GetString("workflow_component", resourceCulture);
            }
        }
        
        public static string workflow_components_loanterms_changeloanterms {
            get {
                return ResourceManager.GetString("workflow_components_loanterms_changeloanterms", resourceCulture);
            }
        }

        public static string workflow_components_loanterms_createloan {
            get {
                return ResourceManager.GetString("workflow_components_loanterms_createloan", resourceCulture);
            }
        }

        public static string workflow_components_loanterms_decisionengineprocucts_title {
            get {
                return ResourceManager.GetString("workflow_components_loanterms_decisionengineprocucts_title", resourceCulture);
            }
        }
        
        public static string workflow_components_loanterms_final_expiration {
            get {
                return ResourceManager.GetString("workflow_components_loanterms_final_expiration", resourceCulture);
            }
        }

        public static string workflow_components_loanterms_loanexpired {
            get {
                return ResourceManager.GetString("workflow_components_loanterms_loanexpired", resourceCulture);
            }
        }

        public static string workflow_components_loanterms_loanfees_title {
            get {
                return ResourceManager.GetString("workflow_components_loanterms_loanfees_title", resourceCulture);
            }
        }
        
        public static string workflow_components_loanterms_loaninfo_title {
            get {
                return ResourceManager.GetString("workflow_components_loanterms_loaninfo_title", resourceCulture);
            }
        }
        
        public static string workflow_components_loanterms_loanschedule_title {
            get {
                return ResourceManager.GetString("workflow_components_loanterms_loanschedule_title", resourceCulture);
            }
        }
        
        public static string workflow_components_loanterms_refresh {
            get {
                return ResourceManager.GetString("workflow_components_loanterms_refresh", resourceCulture);
            }
        }
        
        public static string workflow_components_loanterms_refreshloan {
            get {
                return ResourceManager.GetString("workflow_components_loanterms_refreshloan", resourceCulture);
            }
        }
        
        public static string workflow_condition_conditionselector_default {
            get {
                return ResourceManager.GetString("workflow_condition_conditionselector_default", resourceCulture);
            }
        }
        
        public static string workflow_condition_conditionselector_step {
            get {
                return ResourceManager.GetString("workflow_condition_conditionselector_step", resourceCulture);
            }
        }
        
        public static string workflow_condition_operator_contains {
            get {
                return ResourceManager.GetString("workflow_condition_operator_contains", resourceCulture);
            }
        }
        
        public static string workflow_condition_operator_doesnotcontain {
            get {
                return ResourceManager.GetString("workflow_condition_operator_doesnotcontain", resourceCulture);
            }
        }
        
        public static string workflow_condition_operator_doesnotqual {
            get {
                return ResourceManager.GetString("workflow_condition_operator_doesnotqual", resourceCulture);
            }
        }
        
        public static string workflow_condition_operator_entered {
            get {
                return ResourceManager.GetString("workflow_condition_operator_entered", resourceCulture);
            }
        }
        
        public static string workflow_condition_operator_equals {
            get {
                return ResourceManager.GetString("workflow_condition_operator_equals", resourceCulture);
            }
        }
        
        public static string workflow_condition_operator_notentered {
            get {
                return ResourceManager.GetString("workflow_condition_operator_notentered", resourceCulture);
            }
        }
        
        public static string workflow_condition_operatorselector_default {
            get {
                return ResourceManager.GetString("workflow_condition_operatorselector_default", resourceCulture);
            }
        }
        
        public static string workflow_condition_valueselector_default {
            get {
                return ResourceManager.GetString("workflow_condition_valueselector_default", resourceCulture);
            }
        }
        
        public static string workflow_configurations {
            get {
                return ResourceManager.GetString("workflow_configurations", resourceCulture);
            }
        }
        
        public static string workflow_controllers_general_finish_workflow {
            get {
                return ResourceManager.GetString("workflow_controllers_general_finish_workflow", resourceCulture);
            }
        }
        
        public static string workflow_definiition_componentselector_default {
            get {
                return ResourceManager.GetString("workflow_definiition_componentselector_default", resourceCulture);
            }
        }
        
        public static string workflow_defininition_collapse_header {
            get {
                return ResourceManager.GetString("workflow_defininition_collapse_header", resourceCulture);
            }
        }
        
        public static string workflow_defininition_componentselector_header {
            get {
                return ResourceManager.GetString("workflow_defininition_componentselector_header", resourceCulture);
            }
        }
        
        public static string workflow_defininition_provider_required {
            get {
                return ResourceManager.GetString("workflow_defininition_provider_required", resourceCulture);
            }
        }
        
        public static string workflow_definition_add_component_header {
            get {
                return ResourceManager.GetString("workflow_definition_add_component_header", resourceCulture);
            }
        }
        
        public static string workflow_definition_add_stepcomponent_header {
            get {
                return ResourceManager.GetString("workflow_definition_add_stepcomponent_header", resourceCulture);
            }
        }
        
        public static string workflow_definition_addcomponent {
            get {
                return ResourceManager.GetString("workflow_definition_addcomponent", resourceCulture);
            }
        }
        
        public static string workflow_definition_adddefinition {
            get {
                return ResourceManager.GetString("workflow_definition_adddefinition", resourceCulture);
            }
        }
        
        public static string workflow_definition_auto_collapse {
            get {
                return ResourceManager.GetString("workflow_definition_auto_collapse", resourceCulture);
            }
        }
        
        public static string workflow_definition_auto_complete {
            get {
                return ResourceManager.GetString("workflow_definition_auto_complete", resourceCulture);
            }
        }
        
        public static string workflow_definition_auto_complete_toolip {
            get {
                return ResourceManager.GetString("workflow_definition_auto_complete_toolip", resourceCulture);
            }
        }
        
        public static string workflow_definition_automatically_pull_credit {
            get {
                return ResourceManager.GetString("workflow_definition_automatically_pull_credit", resourceCulture);
            }
        }
        
        public static string workflow_definition_checklist_property_answervalue {
            get {
                return ResourceManager.GetString("workflow_definition_checklist_property_answervalue", resourceCulture);
            }
        }

        public static string workflow_definition_collapse_completed {
            get {
                return ResourceManager.GetString("workflow_definition_collapse_completed", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_activecondition_label {
            get {
                return ResourceManager.GetString("workflow_definition_component_activecondition_label", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_activecondition_tooltip {
            get {
                return ResourceManager.GetString("workflow_definition_component_activecondition_tooltip", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_block_generic_text {
            get {
                return ResourceManager.GetString("workflow_definition_component_block_generic_text", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_block_loan_signing_status {
            get {
                return ResourceManager.GetString("workflow_definition_component_block_loan_signing_status", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_dragdrop_invaliddropoverchield {
            get {
                return ResourceManager.GetString("workflow_definition_component_dragdrop_invaliddropoverchield", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_header_customeremployer {
            get {
                return ResourceManager.GetString("workflow_definition_component_header_customeremployer", resourceCulture);
            }
        }

        public static string workflow_definition_component_header_customeremployer_desc {
            get {
                return ResourceManager.GetString("workflow_definition_component_header_customeremployer_desc", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_header_customerinfo {
            get {
                return ResourceManager.GetString("workflow_definition_component_header_customerinfo", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_header_customerinfodescription {
            get {
                return ResourceManager.GetString("workflow_definition_component_header_customerinfodescription", resourceCulture);
            }
        }

        public static string workflow_definition_component_headertext_label {
            get {
                return ResourceManager.GetString("workflow_definition_component_headertext_label", resourceCulture);
            }
        }

        public static string workflow_definition_component_inclusioncondition_label {
            get {
                return ResourceManager.GetString("workflow_definition_component_inclusioncondition_label", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_inclusioncondition_tooltip {
            get {
                return ResourceManager.GetString("workflow_definition_component_inclusioncondition_tooltip", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_properties_label {
            get {
                return ResourceManager.GetString("workflow_definition_component_properties_label", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_skippablecondition_label {
            get {
                return ResourceManager.GetString("workflow_definition_component_skippablecondition_label", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_skippablecondition_tooltip {
            get {
                return ResourceManager.GetString("workflow_definition_component_skippablecondition_tooltip", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_actionrequiredstepdescription {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_actionrequiredstepdescription", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_actionrequiredstepname {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_actionrequiredstepname", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_actionrequred_actionmessage {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_actionrequred_actionmessage", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_actionrequred_completedmessage {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_actionrequred_completedmessage", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_belize_identification {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_belize_identification", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_callinformationstepdescription {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_callinformationstepdescription", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_callinformationstepname {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_callinformationstepname", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_checklist {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_checklist", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_data_verification {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_data_verification", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_data_verification_description {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_data_verification_description", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_employment_and_income_verification {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_employment_and_income_verification", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_loan_signing_status {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_loan_signing_status", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_loanselection {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_loanselection", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_loanselection_activeonly {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_loanselection_activeonly", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_loanselection_header {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_loanselection_header", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_loanselection_selectloans {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_loanselection_selectloans", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_loanselection_updateattachments {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_loanselection_updateattachments", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_loantermsname {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_loantermsname", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_multi_checklist {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_multi_checklist", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_property_verification {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_property_verification", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_property_verification_step_description {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_property_verification_step_description", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_spousal_consent {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_spousal_consent", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_step_verify_customer_contact {
            get {
                return ResourceManager.GetString("workflow_definition_component_step_verify_customer_contact", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_type_container {
            get {
                return ResourceManager.GetString("workflow_definition_component_type_container", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_type_controller {
            get {
                return ResourceManager.GetString("workflow_definition_component_type_controller", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_type_header {
            get {
                return ResourceManager.GetString("workflow_definition_component_type_header", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_type_information_block {
            get {
                return ResourceManager.GetString("workflow_definition_component_type_information_block", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_type_select {
            get {
                return ResourceManager.GetString("workflow_definition_component_type_select", resourceCulture);
            }
        }
        
        public static string workflow_definition_component_type_step {
            get {
                return ResourceManager.GetString("workflow_definition_component_type_step", resourceCulture);
            }
        }
        
        public static string workflow_definition_componenttypeselector_default {
            get {
                return ResourceManager.GetString("workflow_definition_componenttypeselector_default", resourceCulture);
            }
        }
        
        public static string workflow_definition_componenttypeselector_label {
            get {
                return ResourceManager.GetString("workflow_definition_componenttypeselector_label", resourceCulture);
            }
        }
        
        public static string workflow_definition_compoonent_basicproperties_label {
            get {
                return ResourceManager.GetString("workflow_definition_compoonent_basicproperties_label", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_application_intent {
            get {
                return ResourceManager.GetString("workflow_definition_condition_application_intent", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_name_always_false {
            get {
                return ResourceManager.GetString("workflow_definition_condition_name_always_false", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_name_always_true {
            get {
                return ResourceManager.GetString("workflow_definition_condition_name_always_true", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_name_and {
            get {
                return ResourceManager.GetString("workflow_definition_condition_name_and", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_name_customer_bank_card_on_file_status {
            get {
                return ResourceManager.GetString("workflow_definition_condition_name_customer_bank_card_on_file_status", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_name_customer_state {
            get {
                return ResourceManager.GetString("workflow_definition_condition_name_customer_state", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_name_customer_status {
            get {
                return ResourceManager.GetString("workflow_definition_condition_name_customer_status", resourceCulture);
            }
        }
    }
}
