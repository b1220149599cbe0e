/*
 * A text message request: destination phone number and message text, both strings.
 */
namespace Zenlaria.Shared.Api.Models.SendText
{
    public class SendTextModel
    {
        public string PhoneNumber { get; set; }
        public string Message { get; set; }
    }
}
