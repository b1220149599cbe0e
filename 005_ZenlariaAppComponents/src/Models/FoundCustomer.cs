/*
 * Describes one customer search hit. It holds the name, customer and mobile profile ids, a
 * prospect flag, and an optional list of mobile phone entries.
 */
namespace Zenlaria.App.Components.Models;

public class FoundCustomer
{
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public uint CustomerId { get; set; }
    public uint MobileProfileId { get; set; }
    public bool IsProspect { get; set; }
    public IEnumerable<CustomerProfilePhone>? MobileNumbers { get; set; }
}
