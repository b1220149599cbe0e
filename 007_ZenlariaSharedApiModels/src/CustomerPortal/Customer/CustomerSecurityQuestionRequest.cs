/*
 * Sends a mobile number and an email together with the security question answers.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class CustomerSecurityQuestionRequest
{
    public string? MobileNumber { get; set; }
    public string? Email { get; set; }
    public IEnumerable<CustomerSecurityQuestion>? SecurityQuestions { get; set; }
}
