/*
 * Validator for CustomFieldValueDataModel whose constructor adds no rules, so validating any
 * custom field value with it reports no errors.
 */
using FluentValidation;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.System.CustomFields;

namespace Zenlaria.App.Components.Validation
{
    public class CustomerVehicleCustomFieldValidator : AbstractValidator<CustomFieldValueDataModel>
    {
        public CustomerVehicleCustomFieldValidator(IStringLocalizer<Lang> lang, ISystemRequiredFieldsService systemRequiredFieldsService) { }
    }
}
