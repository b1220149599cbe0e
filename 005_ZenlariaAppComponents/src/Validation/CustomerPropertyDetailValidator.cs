/*
 * Validates a CustomerVehicle: the property type is always required, and the other fields are
 * checked only while their personal-property flag is set, except estimated value and maximum loan
 * amount, which are also checked whenever a value is supplied. The constructor adds the type rule,
 * then ValidatePersonalProperties reads the flags object from the service and throws if it is
 * null. Each rule stops at its first failing check.
 */
using FluentValidation;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Validation
{
    public class CustomerPropertyDetailValidator : AbstractValidator<CustomerVehicle>
    {
        public CustomerPropertyDetailValidator(IStringLocalizer<Lang> lang, ISystemRequiredFieldsService systemRequiredFieldsService)
        {
            // Applies Stop to every rule in this validator, so a missing required estimated value
            // reports only the required message and never reaches the range check.
            RuleLevelCascadeMode = CascadeMode.Stop;

            RuleFor(data => data.PropType)
                .NotNull()
                .WithMessage(lang["customer_vehicle_property_type_required"])
                .GreaterThan(0u)
                .WithMessage(lang["customer_vehicle_property_type_required"]);

            ValidatePersonalProperties(lang, systemRequiredFieldsService);
        }

        /// <summary>
        /// Each When lambda reads its flag from the captured pPropFields object at validation time,
        /// while message text is looked up from lang once, as each rule is built.
        /// </summary>
        private void ValidatePersonalProperties(IStringLocalizer<Lang> lang, ISystemRequiredFieldsService systemRequiredFieldsService)
        {
            var pPropFields = systemRequiredFieldsService.PersonalPropertyRequiredFields ?? throw new ArgumentNullException(nameof(systemRequiredFieldsService.PersonalPropertyRequiredFields), "PersonalPropertyRequiredFields is required for validation. Use SetRequiredFields() method to set the PersonalPropertyRequiredFields object, during component initialization.");

            When(x => pPropFields.IsMakeRequired, () => RuleFor(data => data.VehicleMake)
                .NotNullOrWhitespace()
                .WithMessage(lang["customer_vehicle_make_required"]));

            When(x => pPropFields.IsModelRequired, () => RuleFor(data => data.VehicleModel)
                .NotNullOrWhitespace()
                .WithMessage(lang["customer_vehicle_model_required"]));

            When(x => pPropFields.IsColorRequired, () => RuleFor(data => data.VehicleColor)
                .NotNullOrWhitespace()
                .WithMessage(lang["customer_vehicle_color_required"]));

            When(x => pPropFields.IsConditionRequired, () => RuleFor(data => data.VehicleCondition)
                .NotNullOrWhitespace()
                .WithMessage(lang["customer_vehicle_condition_required"]));

            // A supplied value triggers the rule even when not required, so minus five fails with
            // the invalid message; a missing value is checked, and fails as required, only when
            // the flag is set.
            When(x => x.EstimatedValue.HasValue || pPropFields.IsEstimatedValueRequired, () => RuleFor(data => data.EstimatedValue)
                .NotNull()
                .WithMessage(lang["customer_vehicle_estimated_value_required"])
                .GreaterThanOrEqualTo(0)
                .WithMessage(lang["customer_vehicle_estimated_value_invalid"]));

            When(x => pPropFields.IsSerialNumberRequired, () => RuleFor(data => data.SerialNumber)
                .NotNullOrWhitespace()
                .WithMessage(lang["customer_vehicle_serial_number_required"]));

            // A nonzero amount or a required field triggers the rule; the amount must then be
            // greater than zero, so a required field left at zero fails. A negative amount
            // triggers the rule and fails.
            When(x => x.MaxLoanAmount != 0 || pPropFields.IsMaxLoanAmountRequired, () => RuleFor(data => data.MaxLoanAmount)
                .GreaterThan(0)
                .WithMessage(lang["customer_vehicle_max_loan_amount_required"]));

            // Eye color and race are checked only for null, unlike the text fields around them, so
            // any non-null value passes.
            When(x => pPropFields.IsEyeColorRequired, () => RuleFor(data => data.EyeColor)
                .NotNull()
                .WithMessage(lang["customer_vehicle_owner_eyecolor_required"]));

            When(x => pPropFields.IsRaceRequired, () => RuleFor(data => data.Race)
                .NotNull()
                .WithMessage(lang["customer_vehicle_owner_race_required"]));

            When(x => pPropFields.IsHeightRequired, () => RuleFor(data => data.Height)
                .NotNullOrWhitespace()
                .WithMessage(lang["customer_vehicle_owner_height_required"]));

            When(x => pPropFields.IsWeightRequired, () => RuleFor(data => data.Weight)
                .NotNullOrWhitespace()
                .WithMessage(lang["customer_vehicle_owner_weight_required"]));

            When(x => pPropFields.IsSexRequired, () => RuleFor(data => data.Sex)
                .NotNullOrWhitespace()
                .WithMessage(lang["customer_vehicle_owner_sex_required"]));
        }
    }
}
