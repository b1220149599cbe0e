/*
 * Holds a phone number and PIN together with the message trigger category and group type.
 */
using Zenlaria.Lms.Api.Enumeration.Sbt;

namespace Zenlaria.App.Lms.Models;

public class PhoneConfirmationRequest
{
    public string PhoneNumber { get; set; }
    public string Pin { get; set; }
    public MessageTriggerCategory Type { get; set; }
    public SbtGroupType GroupType { get; set; }
}
