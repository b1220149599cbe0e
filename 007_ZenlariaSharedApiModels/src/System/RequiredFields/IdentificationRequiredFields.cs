/*
 * Holds one required flag per identification input. All flags start false.
 */
namespace Zenlaria.Shared.Api.Models.System.RequiredFields
{
    public class IdentificationRequiredFields
    {
        public bool IsTypeRequired { get; set; }
        public bool IsNumberRequired { get; set; }
        public bool IsZipCodeRequired { get; set; }
        public bool IsStateRequired { get; set; }
        public bool IsOriginRequired { get; set; }
        public bool IsIDVerificationRequired { get; set; }
    }
}
