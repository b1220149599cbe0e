/*
 * Outcomes of the two verification steps, begin and confirm, each with an error flag and message
 * next to its own result flag.
 */
namespace Zenlaria.Shared.Api.Models
{
    public class BeginVerificationResult
    {
        public bool NeedsConfirmation { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class ConfirmVerificationResult
    {
        public bool IsConfirmed { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
    }
}
