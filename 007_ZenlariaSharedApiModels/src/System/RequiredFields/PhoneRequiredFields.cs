/*
 * Holds required flags for phone type and number, both false by default.
 */
namespace Zenlaria.Shared.Api.Models.System.RequiredFields
{
    public class PhoneRequiredFields
    {
        public bool IsTypeRequired { get; set; }
        public bool IsNumberRequired { get; set; }
    }
}
