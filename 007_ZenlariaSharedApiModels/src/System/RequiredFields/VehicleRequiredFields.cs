/*
 * Holds one required flag per vehicle input, covering description, insurance, tag, title and owner
 * details. Every flag defaults to false, so a new instance requires nothing.
 */
namespace Zenlaria.Shared.Api.Models.System.RequiredFields
{
    public class VehicleRequiredFields
    {
        public bool IsAdditionalInformationRequired { get; set; }
        public bool IsBodyStyleRequired { get; set; }
        public bool IsCoOwnerTitleCategoryRequired { get; set; }
        public bool IsColorRequired { get; set; }
        public bool IsConditionRequired { get; set; }
        public bool IsDefaultFeePercentageRequired { get; set; }
        public bool IsDoorsRequired { get; set; }
        public bool IsEngineCylindersRequired { get; set; }
        public bool IsEngineSizeRequired { get; set; }
        public bool IsEstimatedValueRequired { get; set; }
        public bool IsEyeColorRequired { get; set; }
        public bool IsFuelTypeRequired { get; set; }
        public bool IsHeightRequired { get; set; }
        /// <summary>
        /// The five insurance flags, company through policy number, are set independently of each
        /// other.
        /// </summary>
        public bool IsInsuranceCompanyRequired { get; set; }
        public bool IsInsuranceCoverageRequired { get; set; }
        public bool IsInsuranceEffectiveDateRequired { get; set; }
        public bool IsInsurancePhoneNumberRequired { get; set; }
        public bool IsInsurancePolicyNumberRequired { get; set; }
        public bool IsMakeRequired { get; set; }
        public bool IsMaxLoanAmountRequired { get; set; }
        public bool IsMileageRequired { get; set; }
        public bool IsModelRequired { get; set; }
        public bool IsOwnerNameRequired { get; set; }
        public bool IsPurchaseNewOrUsedRequired { get; set; }
        public bool IsRaceRequired { get; set; }
        /// <summary>
        /// The serial number flag is separate from IsVINRequired, so each can be required on its
        /// own.
        /// </summary>
        public bool IsSerialNumberRequired { get; set; }
        public bool IsSeriesRequired { get; set; }
        public bool IsSexRequired { get; set; }
        /// <summary>
        /// The tag county, expiry date, number and state flags are independent.
        /// </summary>
        public bool IsTagCountyRequired { get; set; }
        public bool IsTagExpireDateRequired { get; set; }
        public bool IsTagNumberRequired { get; set; }
        public bool IsTagStateRequired { get; set; }
        public bool IsTitleNumberRequired { get; set; }
        public bool IsTitleStateRequired { get; set; }
        /// <summary>
        /// IsVehicleWeightRequired and IsWeightRequired are two separate flags.
        /// </summary>
        public bool IsVehicleWeightRequired { get; set; }
        public bool IsVINRequired { get; set; }
        public bool IsWeightRequired { get; set; }
        public bool IsYearRequired { get; set; }
    }
}
