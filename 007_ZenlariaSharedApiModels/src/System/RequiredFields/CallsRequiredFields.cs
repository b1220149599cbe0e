/*
 * Holds three required flags for call entries, all false by default.
 */
namespace Zenlaria.Shared.Api.Models.System.RequiredFields
{
    public class CallsRequiredFields
    {
        public bool IsNotesRequired { get; set; }
        public bool IsReferenceRequired { get; set; }
        public bool IsSpokeToRequired { get; set; }
    }
}
