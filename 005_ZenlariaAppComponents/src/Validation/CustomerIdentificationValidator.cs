/*
 * Checks a customer identification record against per-system required-field flags, plus two date
 * rules that always apply. The constructor takes the identification flags object from the service
 * once and throws if it is null, so the service must have it set before this validator is built.
 * Each When block reads its flag at validation time and applies its rule only while that flag is
 * true. Failures carry localized messages looked up through lang.
 */
using FluentValidation;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Validation
{
    public class CustomerIdentificationValidator : AbstractValidator<CustomerIdentification>
    {
        public CustomerIdentificationValidator(IStringLocalizer<Lang> lang, ISystemRequiredFieldsService systemRequiredFieldsService)
        {
            var fields = systemRequiredFieldsService.IdentificationRequiredFields ?? throw new ArgumentNullException(nameof(systemRequiredFieldsService.IdentificationRequiredFields), "IdentificationRequiredFields is required for validation. Use SetRequiredFields() method to set the IdentificationRequiredFields object, during component initialization.");

            // The default cascade lets both checks run, but a null TypeId passes GreaterThan
            // because comparison rules skip nulls, so a null or a zero type each yields exactly
            // one message.
            When(data => fields.IsTypeRequired, () =>
            {
                RuleFor(data => data.TypeId)
                    .NotNull()
                    .WithResourceMessage(lang, "customer_id_type_is_required")
                    .GreaterThan(0u)
                    .WithResourceMessage(lang, "customer_id_type_is_required");
            });

            When(data => fields.IsNumberRequired, () =>
            {
                // Stop matters here because a null number fails both NotNull and NotEmpty, and
                // without it the same message would be reported twice; the zip and origin rules
                // below rely on this in the same way.
                RuleFor(data => data.IdNumber)
                    .Cascade(CascadeMode.Stop)
                    .NotNull()
                    .WithResourceMessage(lang, "customer_id_number_is_required")
                    .NotEmpty()
                    .WithResourceMessage(lang, "customer_id_number_is_required");
            });

            When(data => fields.IsZipCodeRequired, () =>
            {
                RuleFor(data => data.IdZip)
                    .Cascade(CascadeMode.Stop)
                    .NotNull()
                    .WithResourceMessage(lang, "customer_id_zipcode_is_required")
                    .NotEmpty()
                    .WithResourceMessage(lang, "customer_id_zipcode_is_required");
            });

            When(data => fields.IsStateRequired, () =>
            {
                // IdState is a uint, so only zero counts as missing.
                RuleFor(data => data.IdState)
                    .GreaterThan(0u)
                    .WithResourceMessage(lang, "customer_id_state_is_required");
            });


            When(data => fields.IsOriginRequired, () =>
            {
                RuleFor(data => data.IdOrigin)
                    .Cascade(CascadeMode.Stop)
                    .NotNull()
                    .WithResourceMessage(lang, "customer_id_origin_is_required")
                    .NotEmpty()
                    .WithResourceMessage(lang, "customer_id_origin_is_required");
            });

            When(data => fields.IsIDVerificationRequired, () =>
            {
                RuleFor(data => data.IdVerificationOption)
                    .Cascade(CascadeMode.Stop)
                    .GreaterThan(0)
                    .WithResourceMessage(lang, "customer_id_verification_required");
            });

            // Today's date is read once, when the constructor runs, and kept as the upper bound,
            // so an issue date later than that day fails.
            RuleFor(data => data.IdIssuedOnDate)
                .NotNull()
                .WithResourceMessage(lang, "customer_id_Issued_On_Date_Invalid")
                .LessThanOrEqualTo(DateTime.Now.Date)
                .WithResourceMessage(lang, "customer_id_Issued_On_Date_Invalid");

            // The expiration date must fall on or after the same record's issue date; an
            // expiration one day before the issue date fails with the separate ordering message.
            RuleFor(data => data.IdExpirationDate)
                .NotNull()
                .WithResourceMessage(lang, "customer_id_Expiration_Date_Invalid")
                .GreaterThanOrEqualTo(x => x.IdIssuedOnDate!)
                .WithResourceMessage(lang, "customer_id_Expiration_Date_greater_than_issue_date");

        }
    }
}
