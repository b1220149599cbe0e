/*
 * Reports whether a verification email was sent and gives the address in masked form.
 */
namespace Zenlaria.Shared.Api.Models.EmailVerificationResponseModel
{
    public class EmailVerificationResponseModel
    {
        public string MaskedEmail { get; set; }
        public bool IsEmailSentSuccessfully { get; set; }
    }
}
