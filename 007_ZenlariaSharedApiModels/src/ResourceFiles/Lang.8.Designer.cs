namespace Zenlaria.Shared.Api.Models.ResourceFiles {
    public partial class Lang {

        public static string workflow_definition_condition_name_document_request {
            get {
                return ResourceManager.GetString("workflow_definition_condition_name_document_request", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_name_initial_customer_status {
            get {
                return ResourceManager.GetString("workflow_definition_condition_name_initial_customer_status", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_name_or {
            get {
                return ResourceManager.GetString("workflow_definition_condition_name_or", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_name_select {
            get {
                return ResourceManager.GetString("workflow_definition_condition_name_select", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_name_step_status {
            get {
                return ResourceManager.GetString("workflow_definition_condition_name_step_status", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_name_system_loan_class_type {
            get {
                return ResourceManager.GetString("workflow_definition_condition_name_system_loan_class_type", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_name_treatment_codes {
            get {
                return ResourceManager.GetString("workflow_definition_condition_name_treatment_codes", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_operator_contains {
            get {
                return ResourceManager.GetString("workflow_definition_condition_operator_contains", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_operator_does_not_contain {
            get {
                return ResourceManager.GetString("workflow_definition_condition_operator_does_not_contain", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_operator_equals {
            get {
                return ResourceManager.GetString("workflow_definition_condition_operator_equals", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_operator_not_equal_to {
            get {
                return ResourceManager.GetString("workflow_definition_condition_operator_not_equal_to", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_operator_select {
            get {
                return ResourceManager.GetString("workflow_definition_condition_operator_select", resourceCulture);
            }
        }

        public static string workflow_definition_condition_rule {
            get {
                return ResourceManager.GetString("workflow_definition_condition_rule", resourceCulture);
            }
        }

        public static string workflow_definition_condition_step_property {
            get {
                return ResourceManager.GetString("workflow_definition_condition_step_property", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_active_military {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_active_military", resourceCulture);
            }
        }

        public static string workflow_definition_condition_value_advance {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_advance", resourceCulture);
            }
        }

        public static string workflow_definition_condition_value_all_installment {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_all_installment", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_any {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_any", resourceCulture);
            }
        }

        public static string workflow_definition_condition_value_bankrupt {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_bankrupt", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_birth_certificate {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_birth_certificate", resourceCulture);
            }
        }

        public static string workflow_definition_condition_value_birth_control {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_birth_control", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_check_cashing {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_check_cashing", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_data_verify {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_data_verify", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_debt_consolidation {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_debt_consolidation", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_deceased {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_deceased", resourceCulture);
            }
        }

        public static string workflow_definition_condition_value_declined {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_declined", resourceCulture);
            }
        }

        public static string workflow_definition_condition_value_done_borrowing {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_done_borrowing", resourceCulture);
            }
        }

        public static string workflow_definition_condition_value_drivers_license {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_drivers_license", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_good {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_good", resourceCulture);
            }
        }

        public static string workflow_definition_condition_value_home_office_collections {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_home_office_collections", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_inactive {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_inactive", resourceCulture);
            }
        }

        public static string workflow_definition_condition_value_installment_loan {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_installment_loan", resourceCulture);
            }
        }

        public static string workflow_definition_condition_value_legal {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_legal", resourceCulture);
            }
        }

        public static string workflow_definition_condition_value_line_of_credit {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_line_of_credit", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_merged {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_merged", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_no {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_no", resourceCulture);
            }
        }

        public static string workflow_definition_condition_value_not_liscensed {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_not_liscensed", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_on_hold {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_on_hold", resourceCulture);
            }
        }

        public static string workflow_definition_condition_value_payment_plan {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_payment_plan", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_pending_activation {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_pending_activation", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_prospect {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_prospect", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_select {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_select", resourceCulture);
            }
        }

        public static string workflow_definition_condition_value_sold {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_sold", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_title_loan {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_title_loan", resourceCulture);
            }
        }
        
        public static string workflow_definition_condition_value_yes {
            get {
                return ResourceManager.GetString("workflow_definition_condition_value_yes", resourceCulture);
            }
        }

        public static string workflow_definition_conditions_header {
            get {
                return ResourceManager.GetString("workflow_definition_conditions_header", resourceCulture);
            }
        }
        
        public static string workflow_definition_create_header {
            get {
                return ResourceManager.GetString("workflow_definition_create_header", resourceCulture);
            }
        }

        public static string workflow_definition_defails_additional_text_header {
            get {
                return ResourceManager.GetString("workflow_definition_defails_additional_text_header", resourceCulture);
            }
        }
        
        public static string workflow_definition_defails_answer_type_header {
            get {
                return ResourceManager.GetString("workflow_definition_defails_answer_type_header", resourceCulture);
            }
        }
        
        public static string workflow_definition_defails_background_color_header {
            get {
                return ResourceManager.GetString("workflow_definition_defails_background_color_header", resourceCulture);
            }
        }

        public static string workflow_definition_defails_checklist_text_header {
            get {
                return ResourceManager.GetString("workflow_definition_defails_checklist_text_header", resourceCulture);
            }
        }
        
        public static string workflow_definition_defails_description_header {
            get {
                return ResourceManager.GetString("workflow_definition_defails_description_header", resourceCulture);
            }
        }
        
        public static string workflow_definition_defails_displayorder_header {
            get {
                return ResourceManager.GetString("workflow_definition_defails_displayorder_header", resourceCulture);
            }
        }

        public static string workflow_definition_details_additional_text_header {
            get {
                return ResourceManager.GetString("workflow_definition_details_additional_text_header", resourceCulture);
            }
        }
        
        public static string workflow_definition_details_avaialble_label {
            get {
                return ResourceManager.GetString("workflow_definition_details_avaialble_label", resourceCulture);
            }
        }

        public static string workflow_definition_details_customfields {
            get {
                return ResourceManager.GetString("workflow_definition_details_customfields", resourceCulture);
            }
        }

        public static string workflow_definition_details_datatype {
            get {
                return ResourceManager.GetString("workflow_definition_details_datatype", resourceCulture);
            }
        }
        
        public static string workflow_definition_details_document_types {
            get {
                return ResourceManager.GetString("workflow_definition_details_document_types", resourceCulture);
            }
        }

        public static string workflow_definition_details_fieldname_header {
            get {
                return ResourceManager.GetString("workflow_definition_details_fieldname_header", resourceCulture);
            }
        }

        public static string workflow_definition_details_multichecklist_add_item {
            get {
                return ResourceManager.GetString("workflow_definition_details_multichecklist_add_item", resourceCulture);
            }
        }

        public static string workflow_definition_details_multichecklist_completion_all {
            get {
                return ResourceManager.GetString("workflow_definition_details_multichecklist_completion_all", resourceCulture);
            }
        }
        
        public static string workflow_definition_details_multichecklist_completion_method_header {
            get {
                return ResourceManager.GetString("workflow_definition_details_multichecklist_completion_method_header", resourceCulture);
            }
        }

        public static string workflow_definition_details_multichecklist_completion_single {
            get {
                return ResourceManager.GetString("workflow_definition_details_multichecklist_completion_single", resourceCulture);
            }
        }

        public static string workflow_definition_details_multichecklist_include_check_all_header {
            get {
                return ResourceManager.GetString("workflow_definition_details_multichecklist_include_check_all_header", resourceCulture);
            }
        }

        public static string workflow_definition_details_multichecklist_items_header {
            get {
                return ResourceManager.GetString("workflow_definition_details_multichecklist_items_header", resourceCulture);
            }
        }
        
        public static string workflow_definition_details_multichecklist_label_header {
            get {
                return ResourceManager.GetString("workflow_definition_details_multichecklist_label_header", resourceCulture);
            }
        }
        
        public static string workflow_definition_details_topic {
            get {
                return ResourceManager.GetString("workflow_definition_details_topic", resourceCulture);
            }
        }
        
        public static string workflow_definition_edit_header {
            get {
                return ResourceManager.GetString("workflow_definition_edit_header", resourceCulture);
            }
        }
        
        public static string workflow_definition_genericdatainput_property_answervalue {
            get {
                return ResourceManager.GetString("workflow_definition_genericdatainput_property_answervalue", resourceCulture);
            }
        }
        
        public static string workflow_definition_icon_label {
            get {
                return ResourceManager.GetString("workflow_definition_icon_label", resourceCulture);
            }
        }
        
        public static string workflow_definition_intent_generic {
            get {
                return ResourceManager.GetString("workflow_definition_intent_generic", resourceCulture);
            }
        }

        public static string workflow_definition_intent_loan_funding {
            get {
                return ResourceManager.GetString("workflow_definition_intent_loan_funding", resourceCulture);
            }
        }
        
        public static string workflow_definition_intentselector_default {
            get {
                return ResourceManager.GetString("workflow_definition_intentselector_default", resourceCulture);
            }
        }

        public static string workflow_definition_properties_header {
            get {
                return ResourceManager.GetString("workflow_definition_properties_header", resourceCulture);
            }
        }

        public static string workflow_definition_provider_dropdown {
            get {
                return ResourceManager.GetString("workflow_definition_provider_dropdown", resourceCulture);
            }
        }

        public static string workflow_definition_provider_enum_crs {
            get {
                return ResourceManager.GetString("workflow_definition_provider_enum_crs", resourceCulture);
            }
        }

        public static string workflow_definition_provider_enum_trans_union {
            get {
                return ResourceManager.GetString("workflow_definition_provider_enum_trans_union", resourceCulture);
            }
        }
        
        public static string workflow_definition_provider_required {
            get {
                return ResourceManager.GetString("workflow_definition_provider_required", resourceCulture);
            }
        }
        
        public static string workflow_definition_save_as {
            get {
                return ResourceManager.GetString("workflow_definition_save_as", resourceCulture);
            }
        }
        
        public static string workflow_definition_title {
            get {
                return ResourceManager.GetString("workflow_definition_title", resourceCulture);
            }
        }

        public static string workflow_definition_type_calllog_controller {
            get {
                return ResourceManager.GetString("workflow_definition_type_calllog_controller", resourceCulture);
            }
        }

        public static string workflow_definition_type_calllog_controller_description {
            get {
                return ResourceManager.GetString("workflow_definition_type_calllog_controller_description", resourceCulture);
            }
        }
        
        public static string workflow_definition_type_checklist_controller {
            get {
                return ResourceManager.GetString("workflow_definition_type_checklist_controller", resourceCulture);
            }
        }
        
        public static string workflow_definition_type_checklist_controller_description {
            get {
                return ResourceManager.GetString("workflow_definition_type_checklist_controller_description", resourceCulture);
            }
        }
        
        public static string workflow_definition_type_loan_funding_controller {
            get {
                return ResourceManager.GetString("workflow_definition_type_loan_funding_controller", resourceCulture);
            }
        }
        
        public static string workflow_definition_type_loan_funding_controller_description {
            get {
                return ResourceManager.GetString("workflow_definition_type_loan_funding_controller_description", resourceCulture);
            }
        }
        
        public static string workflow_definition_type_mobilemoney_controller {
            get {
                return ResourceManager.GetString("workflow_definition_type_mobilemoney_controller", resourceCulture);
            }
        }
        
        public static string workflow_definition_type_mobilemoney_controller_description {
            get {
                return ResourceManager.GetString("workflow_definition_type_mobilemoney_controller_description", resourceCulture);
            }
        }

        public static string workflow_definition_typeselector_default {
            get {
                return ResourceManager.GetString("workflow_definition_typeselector_default", resourceCulture);
            }
        }

        public static string workflow_definition_workflowintent_label {
            get {
                return ResourceManager.GetString("workflow_definition_workflowintent_label", resourceCulture);
            }
        }
        
        public static string workflow_definition_workflowtype_label {
            get {
                return ResourceManager.GetString("workflow_definition_workflowtype_label", resourceCulture);
            }
        }
        
        public static string workflow_defintion_addeditdefintion_pageheader {
            get {
                return ResourceManager.GetString("workflow_defintion_addeditdefintion_pageheader", resourceCulture);
            }
        }

        public static string workflow_defintion_component_add_button {
            get {
                return ResourceManager.GetString("workflow_defintion_component_add_button", resourceCulture);
            }
        }

        public static string workflow_defintion_component_header {
            get {
                return ResourceManager.GetString("workflow_defintion_component_header", resourceCulture);
            }
        }
        
        public static string workflow_defintion_component_layout_header {
            get {
                return ResourceManager.GetString("workflow_defintion_component_layout_header", resourceCulture);
            }
        }

        public static string workflow_defintion_condition_add_button {
            get {
                return ResourceManager.GetString("workflow_defintion_condition_add_button", resourceCulture);
            }
        }

        public static string workflow_defintion_controller_header {
            get {
                return ResourceManager.GetString("workflow_defintion_controller_header", resourceCulture);
            }
        }

        public static string workflow_defintion_name_label {
            get {
                return ResourceManager.GetString("workflow_defintion_name_label", resourceCulture);
            }
        }

        public static string workflow_defintition_intentselector_label {
            get {
                return ResourceManager.GetString("workflow_defintition_intentselector_label", resourceCulture);
            }
        }
        
        public static string workflow_generic_data_length_validation {
            get {
                return ResourceManager.GetString("workflow_generic_data_length_validation", resourceCulture);
            }
        }
        
        public static string workflow_generic_data_value_validation {
            get {
                return ResourceManager.GetString("workflow_generic_data_value_validation", resourceCulture);
            }
        }
        
        public static string workflow_headers_customerinfo_defaultphoneheader {
            get {
                return ResourceManager.GetString("workflow_headers_customerinfo_defaultphoneheader", resourceCulture);
            }
        }
        
        public static string workflow_loanfunding_finish_approvedforfunding {
            get {
                return ResourceManager.GetString("workflow_loanfunding_finish_approvedforfunding", resourceCulture);
            }
        }
        
        public static string workflow_loanfunding_finish_loanalreadyfunded {
            get {
                return ResourceManager.GetString("workflow_loanfunding_finish_loanalreadyfunded", resourceCulture);
            }
        }
        
        public static string workflow_loanfunding_finish_loanexpirederror {
            get {
                return ResourceManager.GetString("workflow_loanfunding_finish_loanexpirederror", resourceCulture);
            }
        }
        
        public static string workflow_loanfunding_finish_loanpendingesign {
            get {
                return ResourceManager.GetString("workflow_loanfunding_finish_loanpendingesign", resourceCulture);
            }
        }
        
        public static string workflow_loanfunding_finish_veritecerror {
            get {
                return ResourceManager.GetString("workflow_loanfunding_finish_veritecerror", resourceCulture);
            }
        }
        
        public static string workflow_loanfundingcontroller_configuration {
            get {
                return ResourceManager.GetString("workflow_loanfundingcontroller_configuration", resourceCulture);
            }
        }
        
        public static string workflow_loanfundingcontroller_details_application_intent {
            get {
                return ResourceManager.GetString("workflow_loanfundingcontroller_details_application_intent", resourceCulture);
            }
        }
        
        public static string workflow_loanfundingcontroller_details_gmi {
            get {
                return ResourceManager.GetString("workflow_loanfundingcontroller_details_gmi", resourceCulture);
            }
        }
        
        public static string workflow_loanfundingcontroller_details_gmipercent {
            get {
                return ResourceManager.GetString("workflow_loanfundingcontroller_details_gmipercent", resourceCulture);
            }
        }
        
        public static string workflow_loanfundingcontroller_details_hdrid {
            get {
                return ResourceManager.GetString("workflow_loanfundingcontroller_details_hdrid", resourceCulture);
            }
        }
        
        public static string workflow_loanfundingcontroller_details_loanamount {
            get {
                return ResourceManager.GetString("workflow_loanfundingcontroller_details_loanamount", resourceCulture);
            }
        }
        
        public static string workflow_loanfundingcontroller_details_loanmodel {
            get {
                return ResourceManager.GetString("workflow_loanfundingcontroller_details_loanmodel", resourceCulture);
            }
        }
        
        public static string workflow_loanfundingcontroller_details_loanstore {
            get {
                return ResourceManager.GetString("workflow_loanfundingcontroller_details_loanstore", resourceCulture);
            }
        }
        
        public static string workflow_loanfundingcontroller_details_oppredictions {
            get {
                return ResourceManager.GetString("workflow_loanfundingcontroller_details_oppredictions", resourceCulture);
            }
        }
        
        public static string workflow_loanfundingcontroller_details_publicloanid {
            get {
                return ResourceManager.GetString("workflow_loanfundingcontroller_details_publicloanid", resourceCulture);
            }
        }
        
        public static string workflow_loanfundingcontroller_finish_error_noloan {
            get {
                return ResourceManager.GetString("workflow_loanfundingcontroller_finish_error_noloan", resourceCulture);
            }
        }
        
        public static string workflow_loanfundingcontroller_noaaconfiguration {
            get {
                return ResourceManager.GetString("workflow_loanfundingcontroller_noaaconfiguration", resourceCulture);
            }
        }
        
        public static string workflow_loanheader_formatstring {
            get {
                return ResourceManager.GetString("workflow_loanheader_formatstring", resourceCulture);
            }
        }
        
        public static string workflow_loanheader_formatstring_loc {
            get {
                return ResourceManager.GetString("workflow_loanheader_formatstring_loc", resourceCulture);
            }
        }
        
        public static string workflow_lock_error {
            get {
                return ResourceManager.GetString("workflow_lock_error", resourceCulture);
            }
        }
        
        public static string Workflow_Manager {
            get {
                return ResourceManager.GetString("Workflow Manager", resourceCulture);
            }
        }
        
        public static string workflow_note_saved {
            get {
                return ResourceManager.GetString("workflow_note_saved", resourceCulture);
            }
        }
        
        public static string workflow_queue {
            get {
                return ResourceManager.GetString("workflow_queue", resourceCulture);
            }
        }
        
        public static string workflow_queue_filter_customername {
            get {
                return ResourceManager.GetString("workflow_queue_filter_customername", resourceCulture);
            }
        }
        
        public static string workflow_queue_filter_customername_placeholder {
            get {
                return ResourceManager.GetString("workflow_queue_filter_customername_placeholder", resourceCulture);
            }
        }
        
        public static string workflow_queue_filter_definition {
            get {
                return ResourceManager.GetString("workflow_queue_filter_definition", resourceCulture);
            }
        }
        
        public static string workflow_queue_filter_definition_placeholder {
            get {
                return ResourceManager.GetString("workflow_queue_filter_definition_placeholder", resourceCulture);
            }
        }
        
        public static string workflow_queue_filter_status {
            get {
                return ResourceManager.GetString("workflow_queue_filter_status", resourceCulture);
            }
        }
        
        public static string workflow_queue_filter_status_placeholder {
            get {
                return ResourceManager.GetString("workflow_queue_filter_status_placeholder", resourceCulture);
            }
        }
        
        public static string workflow_queue_filter_type {
            get {
                return ResourceManager.GetString("workflow_queue_filter_type", resourceCulture);
            }
        }
        
        public static string workflow_queue_filter_type_placeholder {
            get {
                return ResourceManager.GetString("workflow_queue_filter_type_placeholder", resourceCulture);
            }
        }
        
        public static string workflow_queue_filters_filter_button {
            get {
                return ResourceManager.GetString("workflow_queue_filters_filter_button", resourceCulture);
            }
        }
        
        public static string workflow_queue_filters_header {
            get {
                return ResourceManager.GetString("workflow_queue_filters_header", resourceCulture);
            }
        }
        
        public static string workflow_queue_filters_reset_button {
            get {
                return ResourceManager.GetString("workflow_queue_filters_reset_button", resourceCulture);
            }
        }
        
        public static string workflow_queue_load_msg {
            get {
                return ResourceManager.GetString("workflow_queue_load_msg", resourceCulture);
            }
        }
        
        public static string workflow_queue_locked_by {
            get {
                return ResourceManager.GetString("workflow_queue_locked_by", resourceCulture);
            }
        }
        
        public static string workflow_queue_result_msg {
            get {
                return ResourceManager.GetString("workflow_queue_result_msg", resourceCulture);
            }
        }
        
        public static string workflow_queue_warning_expired_lock {
            get {
                return ResourceManager.GetString("workflow_queue_warning_expired_lock", resourceCulture);
            }
        }
        
        public static string workflow_queue_warning_workflow_in_use {
            get {
                return ResourceManager.GetString("workflow_queue_warning_workflow_in_use", resourceCulture);
            }
        }
        
        public static string workflow_queue_warning_workflow_not_being_worked {
            get {
                return ResourceManager.GetString("workflow_queue_warning_workflow_not_being_worked", resourceCulture);
            }
        }
        
        public static string workflow_status {
            get {
                return ResourceManager.GetString("workflow_status", resourceCulture);
            }
        }
        
        public static string workflow_status_application_denied {
            get {
                return ResourceManager.GetString("workflow_status_application_denied", resourceCulture);
            }
        }
        
        public static string workflow_status_application_incomplete {
            get {
                return ResourceManager.GetString("workflow_status_application_incomplete", resourceCulture);
            }
        }
        
        public static string workflow_status_application_pending {
            get {
                return ResourceManager.GetString("workflow_status_application_pending", resourceCulture);
            }
        }
        
        public static string workflow_status_application_resubmitted {
            get {
                return ResourceManager.GetString("workflow_status_application_resubmitted", resourceCulture);
            }
        }
        
        public static string workflow_status_completed {
            get {
                return ResourceManager.GetString("workflow_status_completed", resourceCulture);
            }
        }
        
        public static string workflow_status_expired {
            get {
                return ResourceManager.GetString("workflow_status_expired", resourceCulture);
            }
        }
        
        public static string workflow_status_fraud_suspected {
            get {
                return ResourceManager.GetString("workflow_status_fraud_suspected", resourceCulture);
            }
        }

        public static string workflow_status_in_progress {
            get {
                return ResourceManager.GetString("workflow_status_in_progress", resourceCulture);
            }
        }
        
        public static string workflow_status_loan_approved_for_funding {
            get {
                return ResourceManager.GetString("workflow_status_loan_approved_for_funding", resourceCulture);
            }
        }
        
        public static string workflow_status_loan_funded {
            get {
                return ResourceManager.GetString("workflow_status_loan_funded", resourceCulture);
            }
        }
        
        public static string workflow_status_loan_funding_failed {
            get {
                return ResourceManager.GetString("workflow_status_loan_funding_failed", resourceCulture);
            }
        }

        public static string workflow_status_new {
            get {
                return ResourceManager.GetString("workflow_status_new", resourceCulture);
            }
        }

        public static string workflow_status_pending_esign {
            get {
                return ResourceManager.GetString("workflow_status_pending_esign", resourceCulture);
            }
        }

        public static string workflow_status_pending_review {
            get {
                return ResourceManager.GetString("workflow_status_pending_review", resourceCulture);
            }
        }

        public static string workflow_status_withdrawn {
            get {
                return ResourceManager.GetString("workflow_status_withdrawn", resourceCulture);
            }
        }
        
        public static string workflow_staus_veritec_failed {
            get {
                return ResourceManager.GetString("workflow_staus_veritec_failed", resourceCulture);
            }
        }
        
        public static string workflow_step_activity_log {
            get {
                return ResourceManager.GetString("workflow_step_activity_log", resourceCulture);
            }
        }
        
        public static string workflow_step_add_note {
            get {
                return ResourceManager.GetString("workflow_step_add_note", resourceCulture);
            }
        }
        
        public static string workflow_step_bank_verification_bank_call {
            get {
                return ResourceManager.GetString("workflow_step_bank_verification_bank_call", resourceCulture);
            }
        }
        
        public static string workflow_step_bank_verification_bank_verification_method {
            get {
                return ResourceManager.GetString("workflow_step_bank_verification_bank_verification_method", resourceCulture);
            }
        }

        public static string workflow_step_bank_verification_doc_uploaded {
            get {
                return ResourceManager.GetString("workflow_step_bank_verification_doc_uploaded", resourceCulture);
            }
        }
        
        public static string workflow_step_belize_identification_identification_document {
            get {
                return ResourceManager.GetString("workflow_step_belize_identification_identification_document", resourceCulture);
            }
        }

        public static string workflow_step_belize_identification_sbb_is_verified {
            get {
                return ResourceManager.GetString("workflow_step_belize_identification_sbb_is_verified", resourceCulture);
            }
        }
        
        public static string workflow_step_belize_identification_sbb_not_verified {
            get {
                return ResourceManager.GetString("workflow_step_belize_identification_sbb_not_verified", resourceCulture);
            }
        }
        
        public static string workflow_step_belize_identification_sbb_verification_method {
            get {
                return ResourceManager.GetString("workflow_step_belize_identification_sbb_verification_method", resourceCulture);
            }
        }
        
        public static string workflow_step_belize_identification_sbb_verified {
            get {
                return ResourceManager.GetString("workflow_step_belize_identification_sbb_verified", resourceCulture);
            }
        }
        
        public static string workflow_step_belize_identification_upload_document {
            get {
                return ResourceManager.GetString("workflow_step_belize_identification_upload_document", resourceCulture);
            }
        }
        
        public static string workflow_step_belize_identification_verification_failed {
            get {
                return ResourceManager.GetString("workflow_step_belize_identification_verification_failed", resourceCulture);
            }
        }
        
        public static string workflow_step_belize_identification_verify_identification_document {
            get {
                return ResourceManager.GetString("workflow_step_belize_identification_verify_identification_document", resourceCulture);
            }
        }

        public static string workflow_step_document_verification_label_allowed_files {
            get {
                return ResourceManager.GetString("workflow_step_document_verification_label_allowed_files", resourceCulture);
            }
        }
        
        public static string workflow_step_document_verification_label_verified {
            get {
                return ResourceManager.GetString("workflow_step_document_verification_label_verified", resourceCulture);
            }
        }
        
        public static string workflow_step_document_verification_label_warning {
            get {
                return ResourceManager.GetString("workflow_step_document_verification_label_warning", resourceCulture);
            }
        }
        
        public static string workflow_step_documnet_verification_label_up_to {
            get {
                return ResourceManager.GetString("workflow_step_documnet_verification_label_up_to", resourceCulture);
            }
        }

        public static string workflow_step_loansigningstatus_expireson {
            get {
                return ResourceManager.GetString("workflow_step_loansigningstatus_expireson", resourceCulture);
            }
        }

        public static string workflow_step_loansigningstatus_finalexpireation {
            get {
                return ResourceManager.GetString("workflow_step_loansigningstatus_finalexpireation", resourceCulture);
            }
        }

        public static string workflow_step_loansigningstatus_notsigned {
            get {
                return ResourceManager.GetString("workflow_step_loansigningstatus_notsigned", resourceCulture);
            }
        }
        
        public static string workflow_step_loansigningstatus_previoussignedon {
            get {
                return ResourceManager.GetString("workflow_step_loansigningstatus_previoussignedon", resourceCulture);
            }
        }
        
        public static string workflow_step_loansigningstatus_signedon {
            get {
                return ResourceManager.GetString("workflow_step_loansigningstatus_signedon", resourceCulture);
            }
        }

        public static string workflow_step_loansigningstatus_singingisdeferred {
            get {
                return ResourceManager.GetString("workflow_step_loansigningstatus_singingisdeferred", resourceCulture);
            }
        }
        
        public static string workflow_step_multichecklist_check_all {
            get {
                return ResourceManager.GetString("workflow_step_multichecklist_check_all", resourceCulture);
            }
        }
        
        public static string workflow_step_notes {
            get {
                return ResourceManager.GetString("workflow_step_notes", resourceCulture);
            }
        }
        
        public static string workflow_step_skip {
            get {
                return ResourceManager.GetString("workflow_step_skip", resourceCulture);
            }
        }
        
        public static string workflow_step_skip_off {
            get {
                return ResourceManager.GetString("workflow_step_skip_off", resourceCulture);
            }
        }
        
        public static string workflow_step_skip_on {
            get {
                return ResourceManager.GetString("workflow_step_skip_on", resourceCulture);
            }
        }

        public static string workflow_step_spousalconscent_save_success {
            get {
                return ResourceManager.GetString("workflow_step_spousalconscent_save_success", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_address {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_address", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_address_maxlength {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_address_maxlength", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_address_required {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_address_required", resourceCulture);
            }
        }
        
        public static string workflow_step_spousalconsent_city {
            get {
                return ResourceManager.GetString("workflow_step_spousalconsent_city", resourceCulture);
            }
        }
    }
}
