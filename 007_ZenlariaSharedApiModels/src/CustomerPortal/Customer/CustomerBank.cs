/*
 * A bank entry with a masked account number and a nullable primary flag.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class CustomerBank
{
    public uint Id { get; set; }
    public string? Type { get; set; }
    public string? Name { get; set; }
    public string? AccountNumberMasked { get; set; }
    public bool? IsPrimary { get; set; }
    public uint BankVerificationOption { get; set; }

    /// <summary>
    /// Prints the names and then the values, for example "Id, Name:4, Checking" for Id 4.
    /// </summary>
    public override string ToString()
    {
        return $"{nameof(Id)}, {nameof(Name)}:{Id}, {Name}";
    }
}
