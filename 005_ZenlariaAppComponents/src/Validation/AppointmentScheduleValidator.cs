/*
 * Validates a Schedule only when the caller picked a weekly period. The period is fixed at
 * construction, so a new validator is needed whenever that choice changes. When weekly is chosen,
 * a WeeklyIncrement of zero or less is rejected with a localized message.
 */
using FluentValidation;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Enumeration;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Validation
{
    public class AppointmentScheduleValidator : AbstractValidator<Schedule>
    {
        private IStringLocalizer<Zenlaria.App.Components.ResourceFiles.Lang> lang;

        public AppointmentScheduleValidator( IStringLocalizer<Zenlaria.App.Components.ResourceFiles.Lang> lang,
            SchedulePeriod chosenAppointmentSchedulePeriod )
        {
            When( _ => chosenAppointmentSchedulePeriod == SchedulePeriod.Weekly, () =>
            {
                RuleFor( data => data.WeeklyIncrement ).GreaterThan( (short)0 ).WithResourceMessage( lang, "customer_appointment_need_weekly_increment" );
            } );
        }
    }
}
