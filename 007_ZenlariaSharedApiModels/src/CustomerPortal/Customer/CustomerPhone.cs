/*
 * A phone number with a type, a nullable primary flag, and do-not-call and do-not-text flags.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class CustomerPhone
{
    public int Id { get; set; }
    public string? Type { get; set; }
    public string? Number { get; set; }
    public bool? IsPrimary { get; set; }
    public bool IsDoNotCall { get; set; }
    public bool IsDoNotText { get; set; }

    /// <summary>
    /// Prints the id and the number, for example "Id:1, Number:" when Number is null.
    /// </summary>
    public override string ToString()
    {
        return $"{nameof(Id)}:{Id}, {nameof(Number)}:{Number}";
    }
}
