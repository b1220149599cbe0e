/*
 * Carries the chosen customer's id and name, plus an optional borrower type.
 */
namespace Zenlaria.App.Components.Models;

public class CustomerSelectedEventArgs
{
    public uint CustomerId { get; set; }
    public string CustomerName { get; set; }
    public uint? BorrowerType { get; set; }
}
