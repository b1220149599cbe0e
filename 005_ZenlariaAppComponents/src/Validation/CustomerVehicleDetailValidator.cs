/*
 * Checks a customer vehicle record and returns localized messages for every field that breaks a
 * rule. The vehicle's property type and vehicle type are always required. Most other fields are
 * required only when the matching flag on the service's vehicle required-fields settings is on.
 * Several optional fields are still checked for range or format once a value is entered. The
 * settings object is read from the service when the validator is built, so the service must hold
 * it before construction.
 */
using System;
using FluentValidation;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Validation
{
    /// <summary>
    /// Every rule is registered once, when the validator is constructed. At validation time, each
    /// When predicate decides whether its rule runs for the given vehicle.
    /// </summary>
    public class CustomerVehicleDetailValidator : AbstractValidator<CustomerVehicle>
    {
        /// <summary>
        /// Builds the property-type rule first and then the settings-driven rules, so failures are
        /// reported in that registration order.
        /// </summary>
        public CustomerVehicleDetailValidator(IStringLocalizer<Lang> lang, ISystemRequiredFieldsService systemRequiredFieldsService)
        {
            // Within each RuleFor chain, the first failing check ends that chain. A null PropType
            // therefore gives one message, not both the null and the zero message.
            RuleLevelCascadeMode = CascadeMode.Stop;

            // customer_vehicle_property_type_required
            RuleFor(data => data.PropType)
                .NotNull().WithMessage(lang["customer_vehicle_property_type_required"])
                    .GreaterThan(0u).WithMessage(lang["customer_vehicle_property_type_required"]);
                    
            // Must run after the service's VehicleRequiredFields has been set, or construction
            // fails at the null check below.
            ValidateVehicleProperties(lang, systemRequiredFieldsService);
        }

        /// <summary>
        /// The When lambdas capture the settings object obtained here and read its flags on each
        /// validation. If the service later swaps in a different settings object, this validator
        /// does not see it.
        /// </summary>
        private void ValidateVehicleProperties(IStringLocalizer<Lang> lang, ISystemRequiredFieldsService systemRequiredFieldsService)
        {
            // Failing here at construction makes a missing settings object surface immediately,
            // rather than as a null reference inside a predicate during validation.
            var vehFields = systemRequiredFieldsService.VehicleRequiredFields ?? throw new ArgumentNullException("VehicleRequiredFields", "VehicleRequiredFields is required for validation. Use SetRequiredFields() method to set the VehicleRequiredFields object, during component initialization.");

            // When a flag is off, the wrapped rule is skipped entirely. The field then passes
            // whatever it holds, including null.
            When(x => vehFields.IsMakeRequired, () =>
                RuleFor(data => data.VehicleMake)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_make_required"])
            );

            When(x => vehFields.IsModelRequired, () =>
                RuleFor(data => data.VehicleModel)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_model_required"])
            );

            When(x => vehFields.IsEyeColorRequired, () =>
                RuleFor(data => data.EyeColor)
                    .NotNull().WithMessage(lang["customer_vehicle_owner_eyecolor_required"])
            );

            When(x => vehFields.IsRaceRequired, () =>
                RuleFor(data => data.Race)
                    .NotNull().WithMessage(lang["customer_vehicle_owner_race_required"])
            );

            When(x => vehFields.IsHeightRequired, () =>
                RuleFor(data => data.Height)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_owner_height_required"])
            );

            When(x => vehFields.IsWeightRequired, () =>
                RuleFor(data => data.Weight)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_owner_weight_required"])
            );

            When(x => vehFields.IsSexRequired, () =>
                RuleFor(data => data.Sex)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_owner_sex_required"])
            );

            When(x => vehFields.IsConditionRequired, () =>
                RuleFor(data => data.VehicleCondition)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_condition_required"])
            );

            // The rule also runs when a value is entered but not required. An entered negative
            // amount such as -5 fails as invalid, while the NotNull message can only appear when
            // the field is required and empty.
            When(x => x.EstimatedValue != null || vehFields.IsEstimatedValueRequired, () =>
                RuleFor(data => data.EstimatedValue)
                    .NotNull().WithMessage(lang["customer_vehicle_estimated_value_required"])
                    .GreaterThanOrEqualTo(0).WithMessage(lang["customer_vehicle_estimated_value_invalid"])
            );

            When(x => vehFields.IsInsuranceCompanyRequired, () =>
                RuleFor(data => data.InsuranceCompany)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_insurance_company_required"])
            );

            When(x => vehFields.IsInsurancePolicyNumberRequired, () =>
                RuleFor(data => data.InsurancePolicyNum)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_insurance_policy_number_required"])
            );

            // DateTime.Now.Date is evaluated once, when this rule is built. A validator instance
            // kept past midnight keeps comparing against its construction day.
            When(x => vehFields.IsInsuranceEffectiveDateRequired, () =>
                RuleFor(data => data.InsEffective)
                    .NotNull().WithMessage(lang["customer_vehicle_insurance_effective_date_required"])
                    .LessThanOrEqualTo(DateTime.Now.Date).WithMessage(lang["customer_vehicle_effective_date_in_future"])
            );

            // MaxLoanAmount is compared to zero rather than null. Zero counts as "not entered", so
            // it fails through this rule when negative, or when zero and the setting requires it.
            When(x => x.MaxLoanAmount != decimal.Zero || vehFields.IsMaxLoanAmountRequired, () =>
                RuleFor(data => data.MaxLoanAmount)
                    .GreaterThanOrEqualTo(0).WithMessage(lang["customer_vehicle_max_loan_amount_required"])
                    .Must(amount => !vehFields.IsMaxLoanAmountRequired || amount > 0).WithMessage(lang["customer_vehicle_max_loan_amount_required"])
            );

            // Description is the field behind the additional-information setting, as the message
            // key shows.
            When(x => vehFields.IsAdditionalInformationRequired, () =>
                RuleFor(data => data.Description)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_additional_information_required"])
            );

            // This rule is the complement of the required-date rule above. An entered effective
            // date is checked for the future in exactly one of the two rules, never both.
            When(x => x.InsEffective.HasValue && !vehFields.IsInsuranceEffectiveDateRequired, () =>
                RuleFor(data => data.InsEffective)
                    .LessThanOrEqualTo(DateTime.Now.Date).WithMessage(lang["customer_vehicle_effective_date_in_future"])
            );

            // Runs only when both dates exist. The message passes both dates, formatted
            // MM/dd/yyyy, as arguments to the localized string.
            When(x => x.InsEffective.HasValue && x.InsuranceExpiration.HasValue, () =>
                RuleFor(data => data.InsuranceExpiration)
                    .GreaterThanOrEqualTo(x => x.InsEffective).WithMessage(x => lang["customer_vehicle_expirationdate_priorto_effectivedate", [x.InsuranceExpiration?.ToString("MM/dd/yyyy"), x.InsEffective?.ToString("MM/dd/yyyy")]])
            );

            // Applies regardless of settings, so any negative coverage amount fails.
            RuleFor(data => data.InsuranceCoverageAmount)
                .GreaterThanOrEqualTo(decimal.Zero).WithResourceMessage(lang, "customer_vehicle_coverage_amount_lessthan0");

            // The deductible is optional. Only a value that is present is checked, and it must not
            // be negative.
            When(x => x.InsuranceDeductibleAmount.HasValue, () =>
                RuleFor(data => data.InsuranceDeductibleAmount)
                    .GreaterThanOrEqualTo(decimal.Zero).WithResourceMessage(lang, "customer_vehicle_deductible_amount_lessthan0")
            );

            // VehicleType is required unconditionally, independent of the required-fields
            // settings.
            RuleFor(data => data.VehicleType)
                .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_type_required"]);
                
            // A non-blank BbStyle text satisfies the body-style requirement on its own. The
            // numeric VehicleBodyStyleId must be positive only when that text is blank and the
            // flag is on.
            When(x => vehFields.IsBodyStyleRequired && string.IsNullOrWhiteSpace(x.BbStyle), () =>
                RuleFor(data => data.VehicleBodyStyleId)
                    .GreaterThan(0u).WithMessage(lang["customer_vehicle_body_style_required"])
            );

            When(x => vehFields.IsColorRequired, () =>
                RuleFor(data => data.VehicleColor)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_color_required"])
            );

            When(x => vehFields.IsDoorsRequired, () =>
                RuleFor(data => data.VehicleDoors)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_doors_required"])
            );

            // The literal "Unknown" counts as not chosen. A null value passes this check, because
            // null != "Unknown" is true.
            When(x => vehFields.IsEngineCylindersRequired, () =>
                RuleFor(data => data.VehicleEngineCylinders)
                    .Must(x => x != "Unknown").WithMessage(lang["customer_vehicle_cylinders_required"])
            );

            When(x => vehFields.IsEngineSizeRequired, () =>
                RuleFor(data => data.VehicleEngineSize)
                    .Must(x => x != "Unknown").WithMessage(lang["customer_vehicle_engine_size_required"])
            );

            When(x => vehFields.IsFuelTypeRequired, () =>
                RuleFor(data => data.VehicleFuelType)
                    .Must(x => x != "Unknown").WithMessage(lang["customer_vehicle_fuel_type_required"])
            );

            // InsuranceType is a numeric code where zero means none selected.
            When(x => vehFields.IsInsuranceCoverageRequired, () =>
                RuleFor(data => data.InsuranceType)
                    .GreaterThan((ushort)0).WithMessage(lang["customer_vehicle_insurance_type_required"])
            );

            // With the stop cascade, a blank required number reports only the required message.
            // The format check runs only on non-blank input: it needs at least ten characters,
            // limited to digits, dashes, parentheses, spaces and plus.
            When(x => !string.IsNullOrWhiteSpace(x.InsPhoneNumber) || vehFields.IsInsurancePhoneNumberRequired, () =>
                RuleFor(data => data.InsPhoneNumber)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_insurance_phone_required"])
                    .Must(x => x.HasMinimumLength(10) && x.HasOnlyCharactersFromList("0123456789-() +")).WithMessage(lang["customer_vehicle_insurance_phone_invalid"])
            );

            // The three CVR numbers are optional, but once entered each must be all digits of a
            // fixed length: 6 here, 7 for the request number and 8 for the state application
            // number.
            When(x => !string.IsNullOrWhiteSpace(x.CvrControlNumber), () =>
                RuleFor(data => data.CvrControlNumber)
                    .Must(x => x.HasExactLength(6) && x.HasOnlyCharactersFromList("0123456789")).WithMessage(lang["customer_vehicle_cvr_ctrl_no_invalid"])
            );

            When(x => !string.IsNullOrWhiteSpace(x.CvrRequestNumber), () =>
                RuleFor(data => data.CvrRequestNumber)
                    .Must(x => x.HasExactLength(7) && x.HasOnlyCharactersFromList("0123456789")).WithMessage(lang["customer_vehicle_cvr_request_no_invalid"])
            );

            When(x => !string.IsNullOrWhiteSpace(x.CvrStateAppNumber), () =>
                RuleFor(data => data.CvrStateAppNumber)
                    .Must(x => x.HasExactLength(8) && x.HasOnlyCharactersFromList("0123456789")).WithMessage(lang["customer_vehicle_cvr_stateapp_no_invalid"])
            );

            // The message key spells milage, so it must match the resource entry as written.
            When(x => vehFields.IsMileageRequired, () =>
                RuleFor(data => data.Mileage)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_milage_required"])
            );

            When(x => vehFields.IsOwnerNameRequired, () =>
                RuleFor(data => data.OwnerName)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_owner_name_required"])
            );

            When(x => vehFields.IsPurchaseNewOrUsedRequired, () =>
                RuleFor(data => data.VehiclePurchasedCondition)
                    .Must(x => x != "Unknown").WithMessage(lang["customer_vehicle_purchase_condition_required"])
            );

            When(x => vehFields.IsSeriesRequired, () =>
                RuleFor(data => data.BbSeries)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_bb_series_required"])
            );

            When(x => vehFields.IsTagCountyRequired, () =>
                RuleFor(data => data.VehicleTagCounty)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_tag_country_required"])
            );

            // An entered tag expiry date must be today or later, whether or not it is required. It
            // uses the construction-time date, like the effective-date rules.
            When(x => x.VehicleTagExpireDate != null || vehFields.IsTagExpireDateRequired, () =>
                RuleFor(data => data.VehicleTagExpireDate)
                    .NotNull().WithMessage(lang["customer_vehicle_tag_exp_date_required"])
                    .GreaterThanOrEqualTo(DateTime.Now.Date).WithMessage(lang["customer_vehicle_tag_exp_date_invalid"])
            );

            When(x => vehFields.IsTagNumberRequired, () =>
                RuleFor(data => data.VehicleTagNum)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_tag_number_required"])
            );

            // Unlike the title state below, the tag state is validated only when required. An
            // entered zero passes when the flag is off.
            When(x => vehFields.IsTagStateRequired, () =>
                RuleFor(data => data.VehicleTagStateId)
                    .NotNull().WithMessage(lang["customer_vehicle_tag_state_required"])
                        .GreaterThan(0u).WithMessage(lang["customer_vehicle_tag_state_invalid"])
            );

            When(x => vehFields.IsTitleNumberRequired, () =>
                RuleFor(data => data.VehicleTitleNum)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_title_number_required"])
            );

            // Null means no title state, and zero is rejected as invalid whenever a value is
            // present or the field is required.
            When(x => x.VehicleTitleStateId != null || vehFields.IsTitleStateRequired, () =>
                RuleFor(data => data.VehicleTitleStateId)
                    .NotNull().WithMessage(lang["customer_vehicle_title_state_required"])
                        .GreaterThan(0u).WithMessage(lang["customer_vehicle_title_state_invalid"])
            );

            // An entered weight must be positive even when weight is not required.
            When(x => x.VehicleWeight.HasValue || vehFields.IsVehicleWeightRequired, () =>
                RuleFor(data => data.VehicleWeight)
                    .NotNull().WithMessage(lang["customer_vehicle_weight_required"])
                    .GreaterThan(0u).WithMessage(lang["customer_vehicle_weight_invalid"])
            );

            When(x => vehFields.IsVINRequired, () =>
                RuleFor(data => data.VehicleVin)
                    .NotNullOrWhitespace().WithMessage(lang["customer_vehicle_vin_required"])
            );

            // A year of 0 counts as not entered. With the flag off it is skipped, and with the
            // flag on it fails the 1900 check. An entered 1899 fails as invalid either way.
            When(x => x.VehicleYear > 0 || vehFields.IsYearRequired, () =>
                RuleFor(data => data.VehicleYear)
                    .NotNull().WithMessage(lang["customer_vehicle_year_required"])
                    .GreaterThan(1900).WithMessage(lang["customer_vehicle_year_invalid"])
            );

            // The limit is MaxFeePercentage converted with Convert.ToInt32 and multiplied by 12.
            // For example, a maximum of 2 allows a fee up to 24, so 24 passes and 25 fails. A fee
            // of zero or less, or a missing maximum, skips the check.
            When(x => x.FeePercentage > decimal.Zero && x.MaxFeePercentage.HasValue && Convert.ToInt32(x.MaxFeePercentage) >= 0, () =>
                RuleFor(data => data.FeePercentage)
                    .LessThanOrEqualTo(x => Convert.ToInt32(x.MaxFeePercentage) * 12).WithMessage(lang["customer_vehicle_fee_percentage_invalid"])
            );
        }
    }
}
