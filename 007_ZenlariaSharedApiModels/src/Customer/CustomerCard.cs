namespace Zenlaria.Shared.Api.Models.Customer;

/// <summary>
/// Card on file for a customer, held only as a reference, the last four digits and a masked number.
/// </summary>
public class CustomerCard
{
    public uint? Id { get; set; }

    public uint CompanyId { get; set; }

    public uint CustomerId { get; set; }

    public uint CardTypeId { get; set; }

    public string CardHolder { get; set; }

    public string CardRef { get; set; }

    public bool IsEligibleForDisbursement { get; set; }

    public string LastFourDigits { get; set; }

    /// <summary>
    /// Month and year are separate fields, and nothing here keeps them in line with IsExpired.
    /// </summary>
    public ushort ExpireMonth { get; set; }

    public ushort ExpireYear { get; set; }

    public string AccountNumberMasked { get; set; }

    public bool IsExpired { get; set; }

    public bool Status { get; set; }

    /// <summary>
    /// This method creates a new instance of the current object and copies the non-static fields from the original to the new instance.
    /// </summary>
    // This method creates a new instance of the current object
    // and copies the non-static fields from the original to the new instance
    public CustomerCard Clone()
    {
        // Shallow copy; every field here is a value or a string, so the copy does not share
        // anything that can be changed.
        return (CustomerCard)MemberwiseClone();
    }
}
