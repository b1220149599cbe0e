namespace Zenlaria.Shared.Api.Models.ResourceFiles {
    public partial class Lang {
        
        public static string customer_address_mortgage_landlord {
            get {
                return ResourceManager.GetString("customer_address_mortgage_landlord", resourceCulture);
            }
        }
        
        public static string customer_address_mortgage_phone {
            get {
                return ResourceManager.GetString("customer_address_mortgage_phone", resourceCulture);
            }
        }
        
        public static string customer_address_not_found {
            get {
                return ResourceManager.GetString("customer_address_not_found", resourceCulture);
            }
        }
        
        public static string customer_address_ownership {
            get {
                return ResourceManager.GetString("customer_address_ownership", resourceCulture);
            }
        }
        
        public static string customer_address_ownership_required_underwriting_rule_disabled {
            get {
                return ResourceManager.GetString("customer_address_ownership_required_underwriting_rule_disabled", resourceCulture);
            }
        }
        
        public static string customer_address_ownership_required_underwriting_rule_enabled {
            get {
                return ResourceManager.GetString("customer_address_ownership_required_underwriting_rule_enabled", resourceCulture);
            }
        }
        
        public static string customer_address_postal {
            get {
                return ResourceManager.GetString("customer_address_postal", resourceCulture);
            }
        }
        
        public static string customer_address_primary {
            get {
                return ResourceManager.GetString("customer_address_primary", resourceCulture);
            }
        }
        
        public static string customer_address_start_date {
            get {
                return ResourceManager.GetString("customer_address_start_date", resourceCulture);
            }
        }
        
        public static string customer_address_state {
            get {
                return ResourceManager.GetString("customer_address_state", resourceCulture);
            }
        }
        
        public static string customer_address_state_required {
            get {
                return ResourceManager.GetString("customer_address_state_required", resourceCulture);
            }
        }
        
        public static string customer_address_status {
            get {
                return ResourceManager.GetString("customer_address_status", resourceCulture);
            }
        }
        
        public static string customer_address_suite {
            get {
                return ResourceManager.GetString("customer_address_suite", resourceCulture);
            }
        }
        
        public static string customer_address_type {
            get {
                return ResourceManager.GetString("customer_address_type", resourceCulture);
            }
        }
        
        public static string customer_address_type_required {
            get {
                return ResourceManager.GetString("customer_address_type_required", resourceCulture);
            }
        }
        
        public static string customer_address_years {
            get {
                return ResourceManager.GetString("customer_address_years", resourceCulture);
            }
        }
        
        public static string customer_address_zip {
            get {
                return ResourceManager.GetString("customer_address_zip", resourceCulture);
            }
        }
        
        public static string customer_address_zipcode_invalid {
            get {
                return ResourceManager.GetString("customer_address_zipcode_invalid", resourceCulture);
            }
        }
        
        public static string customer_address_zipcode_required {
            get {
                return ResourceManager.GetString("customer_address_zipcode_required", resourceCulture);
            }
        }
        
        public static string customer_appointment {
            get {
                return ResourceManager.GetString("customer_appointment", resourceCulture);
            }
        }
        
        public static string customer_appointment_appointment_date_is_required {
            get {
                return ResourceManager.GetString("customer_appointment_appointment_date_is_required", resourceCulture);
            }
        }
        
        public static string customer_appointment_by {
            get {
                return ResourceManager.GetString("customer_appointment_by", resourceCulture);
            }
        }
        
        public static string customer_appointment_commitment_amount {
            get {
                return ResourceManager.GetString("customer_appointment_commitment_amount", resourceCulture);
            }
        }
        
        public static string customer_appointment_commitment_amount_greater_than_zero {
            get {
                return ResourceManager.GetString("customer_appointment_commitment_amount_greater_than_zero", resourceCulture);
            }
        }
        
        public static string customer_appointment_commitment_amount_not_empty {
            get {
                return ResourceManager.GetString("customer_appointment_commitment_amount_not_empty", resourceCulture);
            }
        }
        
        public static string customer_appointment_create_schedule {
            get {
                return ResourceManager.GetString("customer_appointment_create_schedule", resourceCulture);
            }
        }
        
        public static string customer_appointment_created_by {
            get {
                return ResourceManager.GetString("customer_appointment_created_by", resourceCulture);
            }
        }
        
        public static string customer_appointment_date {
            get {
                return ResourceManager.GetString("customer_appointment_date", resourceCulture);
            }
        }
        
        public static string customer_appointment_dow_friday {
            get {
                return ResourceManager.GetString("customer_appointment_dow_friday", resourceCulture);
            }
        }
        
        public static string customer_appointment_dow_monday {
            get {
                return ResourceManager.GetString("customer_appointment_dow_monday", resourceCulture);
            }
        }
        
        public static string customer_appointment_dow_saturday {
            get {
                return ResourceManager.GetString("customer_appointment_dow_saturday", resourceCulture);
            }
        }
        
        public static string customer_appointment_dow_sunday {
            get {
                return ResourceManager.GetString("customer_appointment_dow_sunday", resourceCulture);
            }
        }
        
        public static string customer_appointment_dow_thursday {
            get {
                return ResourceManager.GetString("customer_appointment_dow_thursday", resourceCulture);
            }
        }
        
        public static string customer_appointment_dow_tuesday {
            get {
                return ResourceManager.GetString("customer_appointment_dow_tuesday", resourceCulture);
            }
        }
        
        public static string customer_appointment_dow_wednesday {
            get {
                return ResourceManager.GetString("customer_appointment_dow_wednesday", resourceCulture);
            }
        }
        
        public static string customer_appointment_history {
            get {
                return ResourceManager.GetString("customer_appointment_history", resourceCulture);
            }
        }
        
        public static string customer_appointment_increment_every {
            get {
                return ResourceManager.GetString("customer_appointment_increment_every", resourceCulture);
            }
        }
        
        public static string customer_appointment_increment_weeks {
            get {
                return ResourceManager.GetString("customer_appointment_increment_weeks", resourceCulture);
            }
        }
        
        public static string customer_appointment_kept {
            get {
                return ResourceManager.GetString("customer_appointment_kept", resourceCulture);
            }
        }
        
        public static string customer_appointment_modified_date {
            get {
                return ResourceManager.GetString("customer_appointment_modified_date", resourceCulture);
            }
        }
        
        public static string customer_appointment_need_weekly_increment {
            get {
                return ResourceManager.GetString("customer_appointment_need_weekly_increment", resourceCulture);
            }
        }
        
        public static string customer_appointment_note {
            get {
                return ResourceManager.GetString("customer_appointment_note", resourceCulture);
            }
        }
        
        public static string customer_appointment_notes_are_required {
            get {
                return ResourceManager.GetString("customer_appointment_notes_are_required", resourceCulture);
            }
        }
        
        public static string customer_appointment_payment {
            get {
                return ResourceManager.GetString("customer_appointment_payment", resourceCulture);
            }
        }
        
        public static string customer_appointment_recent_appointments {
            get {
                return ResourceManager.GetString("customer_appointment_recent_appointments", resourceCulture);
            }
        }
        
        public static string customer_appointment_recent_appointments1 {
            get {
                return ResourceManager.GetString("customer_appointment_recent_appointments1", resourceCulture);
            }
        }
        
        public static string customer_appointment_ref {
            get {
                return ResourceManager.GetString("customer_appointment_ref", resourceCulture);
            }
        }
        
        public static string customer_appointment_reference_is_required {
            get {
                return ResourceManager.GetString("customer_appointment_reference_is_required", resourceCulture);
            }
        }
        
        public static string customer_appointment_rescheduled {
            get {
                return ResourceManager.GetString("customer_appointment_rescheduled", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedue_enddate_radio_button_1 {
            get {
                return ResourceManager.GetString("customer_appointment_schedue_enddate_radio_button_1", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedue_enddate_radio_button_2 {
            get {
                return ResourceManager.GetString("customer_appointment_schedue_enddate_radio_button_2", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedue_enddate_radio_button_3 {
            get {
                return ResourceManager.GetString("customer_appointment_schedue_enddate_radio_button_3", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule {
            get {
                return ResourceManager.GetString("customer_appointment_schedule", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_appointment_date_must_match_weekly_choice {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_appointment_date_must_match_weekly_choice", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_calendar_day_of_month_label {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_calendar_day_of_month_label", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_comments_label {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_comments_label", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_daily_number_of_days_label {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_daily_number_of_days_label", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_daily_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_daily_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_daily_radio_button_1 {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_daily_radio_button_1", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_daily_radio_button_2 {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_daily_radio_button_2", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_daily_radio_options_label {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_daily_radio_options_label", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_date_of_month_label {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_date_of_month_label", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_date_of_the_year_label {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_date_of_the_year_label", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_day_fifth_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_day_fifth_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_day_first_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_day_first_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_day_fourth_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_day_fourth_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_day_second_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_day_second_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_day_seventh_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_day_seventh_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_day_sixth_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_day_sixth_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_day_third_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_day_third_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_dropdown_is_required {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_dropdown_is_required", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_end_date_label {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_end_date_label", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_end_date_radio_options_label {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_end_date_radio_options_label", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_monthly_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_monthly_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_monthly_radio_button_1 {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_monthly_radio_button_1", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_monthly_radio_button_2 {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_monthly_radio_button_2", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_months_april_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_months_april_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_months_august_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_months_august_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_months_december_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_months_december_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_months_february_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_months_february_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_months_janurary_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_months_janurary_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_months_july_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_months_july_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_months_june_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_months_june_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_months_march_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_months_march_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_months_may_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_months_may_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_months_november_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_months_november_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_months_october_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_months_october_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_months_september_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_months_september_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_number_of_months_label {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_number_of_months_label", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_number_of_occurrences_label {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_number_of_occurrences_label", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_number_of_the_day_label {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_number_of_the_day_label", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_number_over_zero_is_required {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_number_over_zero_is_required", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_radio_is_required {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_radio_is_required", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_recurrence_label {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_recurrence_label", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_valid_date_is_required {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_valid_date_is_required", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_week_list_first {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_week_list_first", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_week_list_fourth {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_week_list_fourth", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_week_list_last {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_week_list_last", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_week_list_second {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_week_list_second", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_week_list_third {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_week_list_third", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_weekday_selector_label {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_weekday_selector_label", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_weekly_choice_is_required {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_weekly_choice_is_required", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_weekly_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_weekly_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_yearly_option {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_yearly_option", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_yearly_options_label {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_yearly_options_label", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_yearly_radio_button_1 {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_yearly_radio_button_1", resourceCulture);
            }
        }
        
        public static string customer_appointment_schedule_yearly_radio_button_2 {
            get {
                return ResourceManager.GetString("customer_appointment_schedule_yearly_radio_button_2", resourceCulture);
            }
        }
        
        public static string customer_appointment_subject {
            get {
                return ResourceManager.GetString("customer_appointment_subject", resourceCulture);
            }
        }
        
        public static string customer_appointment_subject_is_required {
            get {
                return ResourceManager.GetString("customer_appointment_subject_is_required", resourceCulture);
            }
        }
        
        public static string customer_bank_account_details {
            get {
                return ResourceManager.GetString("customer_bank_account_details", resourceCulture);
            }
        }
        
        public static string customer_bank_account_number {
            get {
                return ResourceManager.GetString("customer_bank_account_number", resourceCulture);
            }
        }
        
        public static string customer_bank_account_number_confirm {
            get {
                return ResourceManager.GetString("customer_bank_account_number_confirm", resourceCulture);
            }
        }
        
        public static string customer_bank_account_number_invalid {
            get {
                return ResourceManager.GetString("customer_bank_account_number_invalid", resourceCulture);
            }
        }
        
        public static string customer_bank_account_number_required {
            get {
                return ResourceManager.GetString("customer_bank_account_number_required", resourceCulture);
            }
        }
        
        public static string customer_bank_account_open_date {
            get {
                return ResourceManager.GetString("customer_bank_account_open_date", resourceCulture);
            }
        }
        
        public static string customer_bank_account_open_date_invalid {
            get {
                return ResourceManager.GetString("customer_bank_account_open_date_invalid", resourceCulture);
            }
        }
        
        public static string customer_bank_account_open_date_required {
            get {
                return ResourceManager.GetString("customer_bank_account_open_date_required", resourceCulture);
            }
        }
        
        public static string customer_bank_accountnumber_doesnotmatch {
            get {
                return ResourceManager.GetString("customer_bank_accountnumber_doesnotmatch", resourceCulture);
            }
        }
        
        public static string customer_bank_active {
            get {
                return ResourceManager.GetString("customer_bank_active", resourceCulture);
            }
        }
        
        public static string customer_bank_add_bank {
            get {
                return ResourceManager.GetString("customer_bank_add_bank", resourceCulture);
            }
        }
        
        public static string customer_bank_address {
            get {
                return ResourceManager.GetString("customer_bank_address", resourceCulture);
            }
        }
        
        public static string customer_bank_address_required {
            get {
                return ResourceManager.GetString("customer_bank_address_required", resourceCulture);
            }
        }
        
        public static string customer_bank_bank_name {
            get {
                return ResourceManager.GetString("customer_bank_bank_name", resourceCulture);
            }
        }
        
        public static string customer_bank_beginning_balance {
            get {
                return ResourceManager.GetString("customer_bank_beginning_balance", resourceCulture);
            }
        }
        
        public static string customer_bank_beginning_balance_invalid {
            get {
                return ResourceManager.GetString("customer_bank_beginning_balance_invalid", resourceCulture);
            }
        }
        
        public static string customer_bank_beginning_balance_required {
            get {
                return ResourceManager.GetString("customer_bank_beginning_balance_required", resourceCulture);
            }
        }
        
        public static string customer_bank_change_bank {
            get {
                return ResourceManager.GetString("customer_bank_change_bank", resourceCulture);
            }
        }
        
        public static string customer_bank_city {
            get {
                return ResourceManager.GetString("customer_bank_city", resourceCulture);
            }
        }
        
        public static string customer_bank_city_required {
            get {
                return ResourceManager.GetString("customer_bank_city_required", resourceCulture);
            }
        }
        
        public static string customer_bank_cod_chk_num {
            get {
                return ResourceManager.GetString("customer_bank_cod_chk_num", resourceCulture);
            }
        }
        
        public static string customer_bank_country {
            get {
                return ResourceManager.GetString("customer_bank_country", resourceCulture);
            }
        }
        
        public static string customer_bank_country_required {
            get {
                return ResourceManager.GetString("customer_bank_country_required", resourceCulture);
            }
        }
        
        public static string customer_bank_deposits {
            get {
                return ResourceManager.GetString("customer_bank_deposits", resourceCulture);
            }
        }
        
        public static string customer_bank_deposits_credits {
            get {
                return ResourceManager.GetString("customer_bank_deposits_credits", resourceCulture);
            }
        }
        
        public static string customer_bank_deposits_invalid {
            get {
                return ResourceManager.GetString("customer_bank_deposits_invalid", resourceCulture);
            }
        }
        
        public static string customer_bank_deposits_required {
            get {
                return ResourceManager.GetString("customer_bank_deposits_required", resourceCulture);
            }
        }
        
        public static string customer_bank_direct_deposit {
            get {
                return ResourceManager.GetString("customer_bank_direct_deposit", resourceCulture);
            }
        }
        
        public static string customer_bank_direct_deposit_required {
            get {
                return ResourceManager.GetString("customer_bank_direct_deposit_required", resourceCulture);
            }
        }
        
        public static string customer_bank_display {
            get {
                return ResourceManager.GetString("customer_bank_display", resourceCulture);
            }
        }
        
        public static string customer_bank_edit_bank {
            get {
                return ResourceManager.GetString("customer_bank_edit_bank", resourceCulture);
            }
        }
        
        public static string customer_bank_ending_balance {
            get {
                return ResourceManager.GetString("customer_bank_ending_balance", resourceCulture);
            }
        }
        
        public static string customer_bank_ending_balance_required {
            get {
                return ResourceManager.GetString("customer_bank_ending_balance_required", resourceCulture);
            }
        }
        
        public static string customer_bank_error_try_again {
            get {
                return ResourceManager.GetString("customer_bank_error_try_again", resourceCulture);
            }
        }
        
        public static string customer_bank_inactive {
            get {
                return ResourceManager.GetString("customer_bank_inactive", resourceCulture);
            }
        }
        
        public static string customer_bank_invalid_routing_number {
            get {
                return ResourceManager.GetString("customer_bank_invalid_routing_number", resourceCulture);
            }
        }
        
        public static string customer_bank_last_statement {
            get {
                return ResourceManager.GetString("customer_bank_last_statement", resourceCulture);
            }
        }
        
        public static string customer_bank_name_required {
            get {
                return ResourceManager.GetString("customer_bank_name_required", resourceCulture);
            }
        }
        
        public static string customer_bank_number_of_nsf_invalid {
            get {
                return ResourceManager.GetString("customer_bank_number_of_nsf_invalid", resourceCulture);
            }
        }
        
        public static string customer_bank_phone {
            get {
                return ResourceManager.GetString("customer_bank_phone", resourceCulture);
            }
        }
        
        public static string customer_bank_phone_invalid {
            get {
                return ResourceManager.GetString("customer_bank_phone_invalid", resourceCulture);
            }
        }
        
        public static string customer_bank_phone_required {
            get {
                return ResourceManager.GetString("customer_bank_phone_required", resourceCulture);
            }
        }
        
        public static string customer_bank_postal {
            get {
                return ResourceManager.GetString("customer_bank_postal", resourceCulture);
            }
        }
        
        public static string customer_bank_primary {
            get {
                return ResourceManager.GetString("customer_bank_primary", resourceCulture);
            }
        }
        
        public static string customer_bank_primary_account {
            get {
                return ResourceManager.GetString("customer_bank_primary_account", resourceCulture);
            }
        }
        
        public static string customer_bank_response_error {
            get {
                return ResourceManager.GetString("customer_bank_response_error", resourceCulture);
            }
        }
        
        public static string customer_bank_response_error_no_response {
            get {
                return ResourceManager.GetString("customer_bank_response_error_no_response", resourceCulture);
            }
        }
        
        public static string customer_bank_response_error_try_again {
            get {
                return ResourceManager.GetString("customer_bank_response_error_try_again", resourceCulture);
            }
        }
        
        public static string customer_bank_routing_9_digits {
            get {
                return ResourceManager.GetString("customer_bank_routing_9_digits", resourceCulture);
            }
        }
        
        public static string customer_bank_routing_number {
            get {
                return ResourceManager.GetString("customer_bank_routing_number", resourceCulture);
            }
        }
        
        public static string customer_bank_routing_number_confirm {
            get {
                return ResourceManager.GetString("customer_bank_routing_number_confirm", resourceCulture);
            }
        }
        
        public static string customer_bank_routing_number_invalid {
            get {
                return ResourceManager.GetString("customer_bank_routing_number_invalid", resourceCulture);
            }
        }
        
        public static string customer_bank_routing_number_lookup_failed {
            get {
                return ResourceManager.GetString("customer_bank_routing_number_lookup_failed", resourceCulture);
            }
        }
        
        public static string customer_bank_routing_number_required {
            get {
                return ResourceManager.GetString("customer_bank_routing_number_required", resourceCulture);
            }
        }
        
        public static string customer_bank_routingnumber_doesnotmatch {
            get {
                return ResourceManager.GetString("customer_bank_routingnumber_doesnotmatch", resourceCulture);
            }
        }
        
        public static string customer_bank_state {
            get {
                return ResourceManager.GetString("customer_bank_state", resourceCulture);
            }
        }
        
        public static string customer_bank_state_required {
            get {
                return ResourceManager.GetString("customer_bank_state_required", resourceCulture);
            }
        }
        
        public static string customer_bank_statement_date_invalid {
            get {
                return ResourceManager.GetString("customer_bank_statement_date_invalid", resourceCulture);
            }
        }
        
        public static string customer_bank_statement_date_required {
            get {
                return ResourceManager.GetString("customer_bank_statement_date_required", resourceCulture);
            }
        }
        
        public static string customer_bank_status {
            get {
                return ResourceManager.GetString("customer_bank_status", resourceCulture);
            }
        }
        
        public static string customer_bank_status_required {
            get {
                return ResourceManager.GetString("customer_bank_status_required", resourceCulture);
            }
        }
        
        public static string customer_bank_suite {
            get {
                return ResourceManager.GetString("customer_bank_suite", resourceCulture);
            }
        }
        
        public static string customer_bank_suite_required {
            get {
                return ResourceManager.GetString("customer_bank_suite_required", resourceCulture);
            }
        }
        
        public static string customer_bank_type {
            get {
                return ResourceManager.GetString("customer_bank_type", resourceCulture);
            }
        }
        
        public static string customer_bank_type_required {
            get {
                return ResourceManager.GetString("customer_bank_type_required", resourceCulture);
            }
        }
        
        public static string customer_bank_verification_method_required {
            get {
                return ResourceManager.GetString("customer_bank_verification_method_required", resourceCulture);
            }
        }
        
        public static string customer_bank_warning_matching_cancel {
            get {
                return ResourceManager.GetString("customer_bank_warning_matching_cancel", resourceCulture);
            }
        }
        
        public static string customer_bank_warning_matching_confirm {
            get {
                return ResourceManager.GetString("customer_bank_warning_matching_confirm", resourceCulture);
            }
        }
        
        public static string customer_bank_warning_matching_inotherstore {
            get {
                return ResourceManager.GetString("customer_bank_warning_matching_inotherstore", resourceCulture);
            }
        }
        
        public static string customer_bank_warning_matching_instore {
            get {
                return ResourceManager.GetString("customer_bank_warning_matching_instore", resourceCulture);
            }
        }
        
        public static string customer_bank_warning_matchingcustomers_header {
            get {
                return ResourceManager.GetString("customer_bank_warning_matchingcustomers_header", resourceCulture);
            }
        }
        
        public static string customer_bank_warning_matchingcustomers_message {
            get {
                return ResourceManager.GetString("customer_bank_warning_matchingcustomers_message", resourceCulture);
            }
        }
        
        public static string customer_bank_withdrawals_invalid {
            get {
                return ResourceManager.GetString("customer_bank_withdrawals_invalid", resourceCulture);
            }
        }
        
        public static string customer_bank_withdrawals_required {
            get {
                return ResourceManager.GetString("customer_bank_withdrawals_required", resourceCulture);
            }
        }
        
        public static string customer_bank_withdrawls {
            get {
                return ResourceManager.GetString("customer_bank_withdrawls", resourceCulture);
            }
        }
        
        public static string customer_bank_withdrawls_debits {
            get {
                return ResourceManager.GetString("customer_bank_withdrawls_debits", resourceCulture);
            }
        }
        
        public static string customer_bank_zip {
            get {
                return ResourceManager.GetString("customer_bank_zip", resourceCulture);
            }
        }
        
        public static string customer_bank_zip_required {
            get {
                return ResourceManager.GetString("customer_bank_zip_required", resourceCulture);
            }
        }
        
        public static string customer_button_add_note {
            get {
                return ResourceManager.GetString("customer_button_add_note", resourceCulture);
            }
        }
        
        public static string customer_button_cancel_application {
            get {
                return ResourceManager.GetString("customer_button_cancel_application", resourceCulture);
            }
        }
        
        public static string customer_button_connect_bank {
            get {
                return ResourceManager.GetString("customer_button_connect_bank", resourceCulture);
            }
        }
        
        public static string customer_button_connect_decision_logic {
            get {
                return ResourceManager.GetString("customer_button_connect_decision_logic", resourceCulture);
            }
        }
        
        public static string customer_button_connect_plaid {
            get {
                return ResourceManager.GetString("customer_button_connect_plaid", resourceCulture);
            }
        }
        
        public static string customer_button_misc_sales {
            get {
                return ResourceManager.GetString("customer_button_misc_sales", resourceCulture);
            }
        }
        
        public static string customer_button_new_application {
            get {
                return ResourceManager.GetString("customer_button_new_application", resourceCulture);
            }
        }
        
        public static string customer_button_new_photo {
            get {
                return ResourceManager.GetString("customer_button_new_photo", resourceCulture);
            }
        }
        
        public static string customer_button_new_quote {
            get {
                return ResourceManager.GetString("customer_button_new_quote", resourceCulture);
            }
        }
        
        public static string customer_button_print_app {
            get {
                return ResourceManager.GetString("customer_button_print_app", resourceCulture);
            }
        }
        
        public static string customer_button_request_docs {
            get {
                return ResourceManager.GetString("customer_button_request_docs", resourceCulture);
            }
        }
        
        public static string customer_button_text_message {
            get {
                return ResourceManager.GetString("customer_button_text_message", resourceCulture);
            }
        }
        
        public static string customer_button_title_history {
            get {
                return ResourceManager.GetString("customer_button_title_history", resourceCulture);
            }
        }
        
        public static string customer_button_underwriting {
            get {
                return ResourceManager.GetString("customer_button_underwriting", resourceCulture);
            }
        }
        
        public static string customer_card_add_card {
            get {
                return ResourceManager.GetString("customer_card_add_card", resourceCulture);
            }
        }
        
        public static string customer_card_back {
            get {
                return ResourceManager.GetString("customer_card_back", resourceCulture);
            }
        }
        
        public static string customer_card_delete_autopay_loans {
            get {
                return ResourceManager.GetString("customer_card_delete_autopay_loans", resourceCulture);
            }
        }
    }
}
