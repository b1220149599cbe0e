/*
 * Aggregates a customer's contact, employment and payment records with maximum amount limits.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

public class CustomerProfile
{
    public long CustomerId { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Email { get; set; }
    /// <summary>
    /// The five collections start as null! and stay null until assigned, so a reader gets null
    /// despite the non-nullable type.
    /// </summary>
    public IEnumerable<CustomerAddress> Addresses { get; set; } = null!;
    public IEnumerable<CustomerPhone> Phones { get; set; } = null!;
    public IEnumerable<CustomerEmployer> Employers { get; set; } = null!;
    public IEnumerable<CustomerCreditCard> Cards { get; set; } = null!;
    public IEnumerable<CustomerBank> Banks { get; set; } = null!;
    public bool IsACHOrCardPaymentScheduled { get; set; }

    /// <summary>
    /// The four maximum amounts are nullable decimals, so a missing limit reads as null, not zero.
    /// </summary>
    public decimal? MaxLoanAmt { get; set; }

    public decimal? MaxTtlLoanAmt { get; set; }

    public decimal? MaxLocAmt { get; set; }

    public decimal? MaxIntLoanAmt { get; set; }

    public override string ToString()
    {
        return $"{nameof(CustomerId)}, {nameof(FirstName)}, {nameof(LastName)}:{CustomerId}, {FirstName}, {LastName}";
    }
}
