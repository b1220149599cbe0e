/*
 * Validates a customer address against the service's set of required-field flags, which are read
 * once when the validator is built and then used by every validation run. The type, address line,
 * city, state, country and ownership checks apply only when their flag is set. The zip code and
 * monthly payment are also checked whenever a value is given, even if the field is not required.
 * MonthsAt is compared with the month span between StartDate and EndDate, using the helpers at the
 * end.
 */
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;
using FluentValidation;
using Microsoft.Extensions.Localization;
using System.Text.RegularExpressions;

namespace Zenlaria.App.Components.Validation;
public class CustomerAddressDetailValidator : AbstractValidator<CustomerAddressDetail>
{
    public CustomerAddressDetailValidator(IStringLocalizer<Lang> lang, ISystemRequiredFieldsService systemRequiredFieldsService)
    {
        // Construction fails with ArgumentNullException when the service has no flags, so they
        // must be set before this validator is created.
        var requiredFields = systemRequiredFieldsService.AddressRequiredFields ?? throw new ArgumentNullException("AddressRequiredFields", "AddressRequiredFields is required for validation. Use SetRequiredFields() method to set the AddressRequiredFields object, during component initialization.");
        // With Stop, a rule quits at its first failure, so an empty zip code reports only the
        // required message and not the format message as well.
        RuleLevelCascadeMode = CascadeMode.Stop;

        When(x => requiredFields.IsTypeRequired, () =>
        {
            this.RuleFor(data => data.TypeId).NotEmpty().WithMessage(lang["customer_address_type_required"]);
        });

        this.When(x => requiredFields.IsAddressRequired, () =>
        {
            RuleFor(data => data.Address1).NotNullOrWhitespace().WithMessage(lang["customer_address_address_required"]);
        });

        this.When(x => requiredFields.IsCityRequired, () =>
        {
            RuleFor(data => data.City).NotNullOrWhitespace().WithMessage(lang["customer_address_city_required"]);
        });

        this.When(x => requiredFields.IsStateRequired, () =>
        {
            RuleFor(data => data.StateId).NotEmpty().WithMessage(lang["customer_address_state_required"]);
        });

        this.When(x => !String.IsNullOrWhiteSpace(x.Zip) || requiredFields.IsZipCodeRequired, () =>
        {
            // Accepts five digits with an optional hyphen and up to four more digits, such as
            // 12345-6789, or six to seven letters, digits and spaces, such as "K1A 0B6".
            RuleFor(data => data.Zip).NotNullOrWhitespace().WithMessage(lang["customer_address_zipcode_required"]).Matches("^(([0-9]{5}-?[0-9]{0,4})|([0-9A-Za-z ]{6,7}))$").WithMessage(lang["customer_address_zipcode_invalid"]);
        });

        // This rule and the next have opposite underwriting conditions, so at most one of them
        // fires, and that picks which message is shown.
        RuleFor(data => data.Ownership).NotEmpty().When(data => data.ComponentRules.RequireCustomerOwnershipforUnderwriting && requiredFields.IsOwnershipRequired).WithMessage(lang["customer_address_ownership_required_underwriting_rule_enabled"]);
        RuleFor(data => data.Ownership).NotEmpty().When(data => !data.ComponentRules.RequireCustomerOwnershipforUnderwriting && requiredFields.IsOwnershipRequired).WithMessage(lang["customer_address_ownership_required_underwriting_rule_disabled"]);

        When(x => x.MonthlyPayment != 0 || requiredFields.IsMonthlyPaymentRequired, () =>
        {
            // Checks the text of the decimal: digits and commas, then an optional point and more
            // digits.
            RuleFor(data => data.MonthlyPayment).NotNull().WithMessage(lang["customer_address_monthlypayment_required"]).Must(payment => IsDecimalFormatValid(payment)).WithMessage(lang["customer_address_monthlypayment_invalid"]);
        });

        // In FluentValidation a When clause covers only the checks before it, so the Must check
        // that follows runs even when neither length field is required.
        RuleFor(data => data.MonthsAt).NotEmpty().When(data => requiredFields.IsLengthLivedHereInMonthsRequired || requiredFields.IsLengthLivedHereInYearsRequired).WithMessage(lang["customer_address_livedhere_required"]).Must((model, monthsAt) =>
        {
            if (monthsAt != 0 && model.StartDate != null && model.EndDate != null)
            {
                var lengthLivedHereInMonths = GetDateDifferenceInMonths(model.StartDate, model.EndDate);
                return lengthLivedHereInMonths == monthsAt;
            }
            return true;
        }).WithMessage(lang["customer_address_length_lived_validation_error"]);

        When(x => requiredFields.IsCountryRequired, () =>
        {
            this.RuleFor(data => data.CountryId).NotEmpty().WithMessage(lang["customer_address_country_required"]);
        });
    }

    #region Helpers
    private bool IsDecimalFormatValid(decimal value)
    {
        var regex = new Regex(@"^(\d|,)*\.?\d*$");
        return regex.IsMatch(value.ToString());
    }
    private int GetDateDifferenceInMonths(DateTime? startDate, DateTime? endDate)
    {
        if (startDate == null || endDate == null)
        {
            return 0;
        }

        // Only months and years are counted, and days are ignored: March 2020 to January 2021
        // gives (1 - 3) + 12 * 1 = 10.
        return ((endDate.Value.Month - startDate.Value.Month) + 12 * (endDate.Value.Year - startDate.Value.Year));
    }
    #endregion
}
