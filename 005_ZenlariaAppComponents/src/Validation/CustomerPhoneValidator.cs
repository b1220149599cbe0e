/*
 * Checks a customer phone entry against the phone required-field flags, which must be set on the
 * service before construction or the constructor throws; type and number are checked only while
 * their flags are true.
 */
using FluentValidation;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Validation
{
    public class CustomerPhoneValidator : AbstractValidator<CustomerPhone>
    {
        public CustomerPhoneValidator(IStringLocalizer<Lang> lang, ISystemRequiredFieldsService systemRequiredFieldsService)
        {
            var fields = systemRequiredFieldsService.PhoneRequiredFields ?? throw new ArgumentNullException(nameof(systemRequiredFieldsService.PhoneRequiredFields), "PhoneRequiredFields is required for validation. Use SetRequiredFields() method to set the PhoneRequiredFields object, during component initialization.");

            // The lang indexer runs as the rule is built, so messages use the culture current at
            // construction; a zero type fails only GreaterThan and a null one fails only NotNull.
            When(data => fields.IsTypeRequired, () => RuleFor(data => data.TypeId)
                    .GreaterThan(0u)
                    .WithMessage(lang["customer_phone_type_required"])
                    .NotNull()
                    .WithMessage(lang["customer_phone_type_required"]));

            When(data => fields.IsNumberRequired, () => RuleFor(data => data.Number)
                    .NotNullOrWhitespace()
                    .WithMessage(lang["customer_phone_number_required"]));
        }
    }
}
