/*
 * Validates an Appointment with FluentValidation, with all messages taken from localized resource
 * keys. The constructor stores the injected services and reads the required-field flags from
 * systemRequiredFieldsService. It then registers rule groups for subject, reference, appointment
 * date, commitment amount, notes and recurring schedule. Most rules run only under a When
 * condition, keyed either to those flags or to the schedule options chosen on the Appointment. The
 * appointment date group holds an async rule that loads the customer, store rule values and
 * customer loans, so this validator must be run through FluentValidation's asynchronous validation
 * path.
 */
using FluentValidation;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Enumeration;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Lms.Api.Utility;
using Zenlaria.Shared.Api.Models.System.RequiredFields;

namespace Zenlaria.App.Components.Validation
{
    /// <summary>
    /// Rules are registered once per instance in the constructor; on each validation only the When
    /// predicates and rule bodies run against the Appointment.
    /// </summary>
    public class CustomerAppointmentValidator : AbstractValidator<Appointment>
    {
        IStringLocalizer<Lang> lang;
        ISystemRequiredFieldsService systemRequiredFieldsService;
        /// <summary>
        /// rulesService and customerService are used only inside the async appointment date rule.
        /// </summary>
        IRulesService rulesService;
        ICustomerService customerService;

        /// <summary>
        /// Holds the object read at construction; the When predicates read its flags each time
        /// validation runs, not when rules are registered.
        /// </summary>
        AppointmentsRequiredFields fields;

        public CustomerAppointmentValidator(IStringLocalizer<Lang> lang, ISystemRequiredFieldsService systemRequiredFieldsService, IRulesService rulesService, ICustomerService customerService)
        {
            this.lang = lang;
            this.systemRequiredFieldsService = systemRequiredFieldsService;
            this.rulesService = rulesService;
            this.customerService = customerService;

            // Throws ArgumentNullException when the service has no settings, before any rule is
            // registered, so no validator instance exists without flags.
            fields = systemRequiredFieldsService.AppointmentsRequiredFields ?? throw new ArgumentNullException("AppointmentsRequiredFields", "AppointmentsRequiredFields is required for validation. Use SetRequiredFields() method to set the AppointmentsRequiredFields object, during component initialization.");

            // Every rule method below reads fields and lang, so these calls must stay after the
            // assignments above.
            SubjectRules();
            ReferenceRules();
            AppointmentDateRules();
            CommitmentAmountRules();
            NotesRules();
            ScheduleRules();
        }

        private void ScheduleRules()
        {
            // The nested AppointmentScheduleValidator only applies to weekly schedules with a
            // non-null AppointmentSchedule; other periods are checked field by field below.
            When(data => data.AppointmentSchedule is not null && data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Weekly, () =>
            {
                RuleFor(data => data.AppointmentSchedule).SetValidator(new AppointmentScheduleValidator(lang, SchedulePeriod.Weekly));
            });

            When(data => data.EnableSchedule, () =>
            {
                // Casting the enum to int makes GreaterThan(0) reject any period whose underlying
                // value is zero or less.
                RuleFor(data => (int)data.ChosenAppointmentSchedulePeriod).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_radio_is_required");
            });

            // An end-date choice is required only when scheduling is on and the period is one of
            // the four listed values.
            When(data => data.EnableSchedule && (data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Daily || data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Weekly || data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Monthly || data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Yearly), () =>
            {
                RuleFor(data => data.EndDateSchedulePeriod).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_radio_is_required");
            });

            // An EndDateSchedulePeriod of 2 requires an occurrence count above zero; a value of 3
            // instead requires the end date checked next.
            When(data => data.EnableSchedule && data.EndDateSchedulePeriod == 2, () =>
            {
                RuleFor(data => data.EndAfterNumberOfOccurences).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_number_over_zero_is_required");
            });

            When(data => data.EnableSchedule && data.EndDateSchedulePeriod == 3, () =>
            {
                // GreaterThan(default(DateOnly)) rejects DateOnly.MinValue. The localized message
                // is attached to that check only; NotEmpty and NotNull keep FluentValidation's
                // default messages.
                RuleFor(data => data.ScheduledEndDatePickerValue).NotEmpty().NotNull().GreaterThan(default(DateOnly)).WithMessage(lang["customer_appointment_schedule_valid_date_is_required"]);
            });

            // This rule and the other period-specific rules test ChosenAppointmentSchedulePeriod
            // alone, not EnableSchedule.
            When(data => data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Daily, () =>
            {
                RuleFor(data => data.DailyAppointmentSchedulePeriod).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_radio_is_required");
            });

            When(data => data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Daily && data.DailyAppointmentSchedulePeriod == 1, () =>
            {
                RuleFor(data => data.DailyEveryNumberOfDaysOption).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_number_over_zero_is_required");
            });

            // This branch only runs when all seven toggles are false, so Equal(true) on
            // SundayToggle always fails here, reporting "no weekday chosen" against that one
            // property.
            When(data => data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Weekly && !data.SundayToggle && !data.MondayToggle && !data.TuesdayToggle && !data.WednesdayToggle && !data.ThursdayToggle && !data.FridayToggle && !data.SaturdayToggle, () =>
            {
                RuleFor(data => data.SundayToggle).Equal(true).WithResourceMessage(lang, "customer_appointment_schedule_weekly_choice_is_required");
            });

            When(data => data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Weekly, () =>
            {
                // Projecting the date and all toggles into one anonymous object lets a single
                // Custom check compare them together.
                RuleFor(data => new { data.AppointmentDate, data.SundayToggle, data.MondayToggle, data.TuesdayToggle, data.WednesdayToggle, data.ThursdayToggle, data.FridayToggle, data.SaturdayToggle })
                .Custom((obj, context) =>
                {
                    // A missing date adds both failures and returns before Value is read.
                    if (!obj.AppointmentDate.HasValue)
                    {
                        context.AddFailure(new FluentValidation.Results.ValidationFailure("data.SundayToggle", lang["customer_appointment_schedule_appointment_date_must_match_weekly_choice"]));
                        context.AddFailure(new FluentValidation.Results.ValidationFailure("AppointmentDate", lang["customer_appointment_schedule_appointment_date_must_match_weekly_choice"]));
                        return;
                    }

                    // For example, an appointment falling on a Tuesday while only MondayToggle and
                    // FridayToggle are on gives toggleMatches false and adds two failures.
                    var appointmentDayOfWeek = obj.AppointmentDate.Value.DayOfWeek;

                    // Each defined DayOfWeek maps to its toggle; the discard arm treats any other
                    // value as a mismatch.
                    bool toggleMatches = appointmentDayOfWeek switch
                    {
                        DayOfWeek.Sunday => obj.SundayToggle,
                        DayOfWeek.Monday => obj.MondayToggle,
                        DayOfWeek.Tuesday => obj.TuesdayToggle,
                        DayOfWeek.Wednesday => obj.WednesdayToggle,
                        DayOfWeek.Thursday => obj.ThursdayToggle,
                        DayOfWeek.Friday => obj.FridayToggle,
                        DayOfWeek.Saturday => obj.SaturdayToggle,
                        _ => false
                    };

                    if (!toggleMatches)
                    {
                        context.AddFailure(new FluentValidation.Results.ValidationFailure("SundayToggle", lang["customer_appointment_schedule_appointment_date_must_match_weekly_choice"]));
                        context.AddFailure(new FluentValidation.Results.ValidationFailure("AppointmentDate", lang["customer_appointment_schedule_appointment_date_must_match_weekly_choice"]));
                    }
                });
            });


            // Monthly needs a month interval above zero.
            When(data => data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Monthly, () =>
            {
                RuleFor(data => data.MonthlyEveryNumberOfMonthsOption).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_number_over_zero_is_required");
            });

            // Monthly also needs one of the monthly options chosen.
            When(data => data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Monthly, () =>
            {
                RuleFor(data => data.MonthlyAppointmentSchedulePeriod).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_radio_is_required");
            });

            // A MonthlyAppointmentSchedulePeriod of 1 requires the day-of-month number.
            When(data => data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Monthly && data.MonthlyAppointmentSchedulePeriod == 1, () =>
            {
                RuleFor(data => data.MonthlyFirstOfEveryMonthOption).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_number_over_zero_is_required");
            });

            // A value of 2 requires both the week-of-month and the weekday dropdowns instead.
            When(data => data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Monthly && data.MonthlyAppointmentSchedulePeriod == 2, () =>
            {
                RuleFor(data => data.WeekOfTheMonth).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_dropdown_is_required");
                RuleFor(data => data.DayOfTheWeek).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_dropdown_is_required");
            });

            // Yearly needs one of the yearly options chosen.
            When(data => data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Yearly, () =>
            {
                RuleFor(data => data.YearlyAppointmentSchedulePeriod).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_radio_is_required");
            });

            // A YearlyAppointmentSchedulePeriod of 1 requires a month and a day-of-month number.
            When(data => data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Yearly && data.YearlyAppointmentSchedulePeriod == 1, () =>
            {
                RuleFor(data => data.MonthOfTheYear).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_dropdown_is_required");
                RuleFor(data => data.YearlyDayOfTheMonthOption).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_number_over_zero_is_required");
            });

            // A value of 2 requires the three dropdowns for ordinal, weekday and month.
            When(data => data.ChosenAppointmentSchedulePeriod == SchedulePeriod.Yearly && data.YearlyAppointmentSchedulePeriod == 2, () =>
            {
                RuleFor(data => data.DayOfTheWeekTextFlag).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_dropdown_is_required");
                RuleFor(data => data.YearlyDayOfTheWeek).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_dropdown_is_required");
                RuleFor(data => data.YearlyMonthOfTheYear).GreaterThan(0).WithResourceMessage(lang, "customer_appointment_schedule_dropdown_is_required");
            });
        }

        private void NotesRules()
        {
            // Notes are required when IsNotesRequired is set and the optional flag for the current
            // rescheduling state is off. For example, IsNotesRequired true, IsRescheduling true
            // and IsNotesRescheduleOptional true skips the rule.
            When(data => (fields.IsNotesRequired && !data.IsRescheduling && !fields.IsNotesNotReschedulingOptional) || (fields.IsNotesRequired && data.IsRescheduling && !fields.IsNotesRescheduleOptional), () =>
            {
                // CascadeMode.Stop halts at the first failing check, so at most one notes message
                // is produced.
                RuleFor(data => data.Notes).Cascade(CascadeMode.Stop).NotNullOrWhitespace().WithResourceMessage(lang, "customer_appointment_notes_are_required").NotEmpty().WithResourceMessage(lang, "customer_appointment_notes_are_required");
            });
        }

        private void CommitmentAmountRules()
        {
            When(data => fields.IsCommitmentAmountRequired, () =>
            {
                // A negative amount passes NotEmpty but fails the GreaterThan check.
                RuleFor(data => data.CommitmentAmount).NotEmpty().WithResourceMessage(lang, "customer_appointment_commitment_amount_not_empty").GreaterThan(decimal.Zero).WithResourceMessage(lang, "customer_appointment_commitment_amount_greater_than_zero");
            });
        }

        private void AppointmentDateRules()
        {
            // AppointmentDate is nullable; NotEmpty rejects null, and
            // GreaterThan(DateTime.MinValue) rejects the minimum date.
            RuleFor(data => data.AppointmentDate).NotEmpty().WithResourceMessage(lang, "customer_appointment_appointment_date_is_required").GreaterThan(DateTime.MinValue).WithResourceMessage(lang, "customer_appointment_appointment_date_is_required");
            
            // When AppointmentDate is null, both lifted comparisons below evaluate to false. This
            // rule then adds no failure and leaves the gap to the rule above, though the service
            // calls still run.
            RuleFor(data => new { data.AppointmentDate, data.HeaderId }).CustomAsync(async (obj, context, cancellation) =>
            {
                var customerModel = await customerService.GetCustomer(false);
                // Both rule values are fetched for the customer's store in one call.
                var rules = await rulesService.GetRuleValues(new List<Rule>() { Rule.SystemRuleRestrictAppointmentScheduleAfterDaysPastDue, Rule.SystemRuleMaximumDaysFutureAppointment }, customerModel.StoreId);
                // A rule absent from the result yields a default value that converts to 0, and 0
                // switches off the check below.
                var maxAppointmentDays = Convert.ToInt32(rules.Where(rule => rule.Rule == Rule.SystemRuleMaximumDaysFutureAppointment).Select(rule => rule.Value).FirstOrDefault());

                // validate a value greater that zero for number of days after where appointment can be placed, and that the appointment date is not greater than the number of days, since today
                if (maxAppointmentDays > 0)
                {
                    // With maxAppointmentDays 30, the limit is midnight at the start of the day 30
                    // days from now. Any appointment time after that midnight fails.
                    if (obj.AppointmentDate > DateTime.Now.AddDays(maxAppointmentDays).Date)
                        context.AddFailure($"AppointmentDate", string.Format((string)lang["appointment_max_days_validation"], maxAppointmentDays));
                }

                // Converted the same way, so a missing rule gives 0 and ends the rule at the next
                // check.
                var daysPastDue = Convert.ToInt32(rules.Where(rule => rule.Rule == Rule.SystemRuleRestrictAppointmentScheduleAfterDaysPastDue).Select(rule => rule.Value).FirstOrDefault());

                // filter out if the loan being associated to has header id, it was not provided; because validation is skipped
                if (daysPastDue <= 0 || !obj.HeaderId.HasValue)
                    return;

                // Picks the first customer loan whose HdrId matches HeaderId. For example, with
                // daysPastDue 10, an appointment at or after the loan's EffectiveDueDate plus 10
                // days fails.
                var loanHistory = (await customerService.GetCustomerLoans(false)).Where(history => history.HdrId == obj.HeaderId).FirstOrDefault();

                // only loans were checked against rule Rule.SystemRuleRestrictAppointmentScheduleAfterDaysPastDue
                if (loanHistory == null)
                    return;

                // validate that the appointment date is not equal to or greater than the due date plus the number of days rule value
                if (obj.AppointmentDate >= loanHistory.EffectiveDueDate.AddDays(daysPastDue))
                    context.AddFailure($"AppointmentDate", string.Format((string)lang["appointment_days_past_due_validation"], daysPastDue));
            });
        }

        private void ReferenceRules()
        {
            // The reference is required only when IsReferenceRequired is set and no workflow is
            // attached (WorkflowId is 0).
            When(data => fields.IsReferenceRequired && data.WorkflowId == 0, () =>
            {
                // NotNull catches a missing HeaderId, and GreaterThan(0U) rejects a zero value.
                RuleFor(data => data.HeaderId).NotNull().WithResourceMessage(lang, "customer_appointment_reference_is_required").GreaterThan(0U).WithResourceMessage(lang, "customer_appointment_reference_is_required");
            });
        }

        private void SubjectRules()
        {
            When(data => fields.IsSubjectRequired, () =>
            {
                // Only presence is checked; any non-null SubjectId passes.
                RuleFor(data => data.SubjectId).NotNull().WithResourceMessage(lang, "customer_appointment_subject_is_required");
            });
        }
    }
}
