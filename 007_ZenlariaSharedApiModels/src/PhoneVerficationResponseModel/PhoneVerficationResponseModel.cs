/*
 * Result of a phone verification, with a success flag, a numeric error code and a message.
 */
namespace Zenlaria.Shared.Api.Models.PhoneVerficationResponseModel
{
    public class PhoneVerficationResponseModel
    {
        public bool Result { get; set; }

        public int ErrorCode { get; set; }
        public string Message { get; set; }
    }
}
