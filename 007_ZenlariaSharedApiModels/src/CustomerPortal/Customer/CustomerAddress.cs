/*
 * One customer address with a type, address lines, city, state and zip, and a primary flag.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class CustomerAddress
{
    public uint Id { get; set; }
    public string? Type { get; set; }
    public string? AddressLine1 { get; set; }
    public string? AddressLine2 { get; set; }
    public string? City { get; set; }
    public string? State { get; set; }
    public string? StateAbbreviation { get; set; }
    public string? Zip { get; set; }
    public bool IsPrimary { get; set; }

    /// <summary>
    /// Prints only Id and Type, for example "Id:3 | Type:Home"; the address lines are left out.
    /// </summary>
    public override string ToString()
    {
        return $"{nameof(Id)}:{Id} | {nameof(Type)}:{Type}";
    }
}
