/*
 * Validator for CustomerPropertyAdditionalInfo whose constructor adds no rules, so validating any
 * instance with it reports no errors.
 */
using FluentValidation;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Validation
{
    public class CustomerPropertyAdditionalInfoValidator : AbstractValidator<CustomerPropertyAdditionalInfo>
    {
        public CustomerPropertyAdditionalInfoValidator(IStringLocalizer<Lang> lang, ISystemRequiredFieldsService systemRequiredFieldsService) { }
    }
}
