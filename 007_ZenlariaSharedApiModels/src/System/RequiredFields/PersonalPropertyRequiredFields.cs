/*
 * Holds one required flag per personal property input, all false by default. The set repeats
 * VehicleRequiredFields' color, condition, estimated value, make, model, max loan, serial number,
 * eye color, race, height, weight and sex flags.
 */
namespace Zenlaria.Shared.Api.Models.System.RequiredFields
{
    public class PersonalPropertyRequiredFields
    {
        public bool IsColorRequired { get; set; }
        public bool IsConditionRequired { get; set; }
        public bool IsEstimatedValueRequired { get; set; }
        public bool IsMakeRequired { get; set; }
        public bool IsMaxLoanAmountRequired { get; set; }
        public bool IsModelRequired { get; set; }
        public bool IsSerialNumberRequired { get; set; }
        public bool IsEyeColorRequired { get; set; }
        public bool IsRaceRequired { get; set; }
        public bool IsHeightRequired { get; set; }
        public bool IsWeightRequired { get; set; }
        public bool IsSexRequired { get; set; }
    }
}
