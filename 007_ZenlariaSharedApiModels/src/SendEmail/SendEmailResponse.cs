/*
 * Outcome of a send: a success flag plus any error message strings.
 */
namespace Zenlaria.Shared.Api.Models.SendEmail
{
    public class SendEmailResponse
    {
        public bool IsSuccess { get; set; }
        public string[] ErrorMessages { get; set; }
    }
}
