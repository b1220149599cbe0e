/*
 * Reports a verification outcome as a flag, numeric error code and message.
 */
namespace Zenlaria.App.Lms.Models;

public class PhoneVerifyResponse
{
    public bool Result { get; set; }
    public int ErrorCode { get; set; }
    public string Message { get; set; }
}
