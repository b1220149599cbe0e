/*
 * Groups one customer record with optional lists of that customer's addresses, bank accounts,
 * cards and phones. Every member is nullable.
 */
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Models;

public class CustomerInfoModel
{
    public Zenlaria.Shared.Api.Models.Customer.Customer? Customer { get; set; }
    public List<CustomerAddress>? Addresses { get; set; }
    public List<CustomerBank>? Banks { get; set; }
    public List<CustomerCard>? Cards { get; set; }
    public List<CustomerPhone>? Phones { get; set; }
}
