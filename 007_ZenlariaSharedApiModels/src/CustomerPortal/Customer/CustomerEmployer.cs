/*
 * An employer with gross and net pay, pay frequency, a nullable last pay date, a primary flag and
 * an optional verification option.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class CustomerEmployer
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public decimal PayAmount { get; set; }
    public decimal NetPayAmount { get; set; }
    public string? PayFrequency { get; set; }
    public DateTime? LastPaydate { get; set; }
    public bool IsPrimaryEmp { get; set; }
    public int? EmployerVerificationOption { get; set; }

    /// <summary>
    /// Prints the id and then the name, for example "Id, Name:2, Store".
    /// </summary>
    public override string ToString()
    {
        return $"{nameof(Id)}, {nameof(Name)}:{Id}, {Name}";
    }
}
