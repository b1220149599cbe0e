/*
 * Registration data for a customer or prospect, with a type, an optional mobile profile id and
 * mobile numbers.
 */
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class CustomerRegistration
{
    /// <summary>
    /// Starts MobileNumbers as an empty list so it is not null until a caller reassigns it.
    /// </summary>
    public CustomerRegistration()
    {
        MobileNumbers = new List<CustomerPhone>();
    }

    public long CustomerId { get; set; }
    public string? FirstName { get; set; }

    public string? LastName { get; set; }
    public CustomerType CustomerType { get; set; }
    public long? MobileProfileId { get; set; }
    public bool IsProspect { get; set; }

    public IEnumerable<CustomerPhone> MobileNumbers { get; set; }
}
