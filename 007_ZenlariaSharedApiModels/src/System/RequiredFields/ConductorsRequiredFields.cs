/*
 * Holds a single required flag for conductor type, false by default.
 */
namespace Zenlaria.Shared.Api.Models.System.RequiredFields
{
    public class ConductorsRequiredFields
    {
        public bool IsConductorTypeRequired { get; set; }
    }
}
