/*
 * Holds the phone number and trigger category for a verification request.
 */
namespace Zenlaria.App.Lms.Models;

public class PhoneVerifyRequest
{
    public string PhoneNumber { get; set; }
    public MessageTriggerCategory Type { get; set; }
}
