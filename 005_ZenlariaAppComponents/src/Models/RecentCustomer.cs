/*
 * Pairs a customer id with a name for a recently used customer entry.
 */
namespace Zenlaria.App.Components.Models;

public class RecentCustomer
{
    public int CustomerId { get; set; }
    public string CustomerName { get; set; }
}
