/*
 * A plain address class with no table or column attributes. It holds type, state and state
 * abbreviation as text and ownership as an optional AddressOwnershipType, unlike the byte used by
 * the mapped address classes.
 */
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Database.Model;

public class CustomerAddressDModel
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
    public DateTime? StateDate { get; set; }
    public DateTime? EndDate { get; set; }
    public bool IsBad { get; set; }
    public string? County { get; set; }
    public bool IsHidden { get; set; }
    public AddressOwnershipType? Ownership { get; set; }

    /// <summary>
    /// Get string representation.
    /// </summary>
    /// <returns>String representation.</returns>
    public override string ToString()
    {
        // Only Id and Type appear, joined by a pipe. For Id 7 and Type Home this gives "Id:7 |
        // Type:Home", and a null Type leaves nothing after the colon.
        return $"{nameof(this.Id)}:{this.Id} | {nameof(this.Type)}:{this.Type}";
    }
}
