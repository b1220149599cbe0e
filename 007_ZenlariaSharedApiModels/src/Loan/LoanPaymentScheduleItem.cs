namespace Zenlaria.Shared.Api.Models.Loan;

/// <summary>
/// Represents an individual payment schedule for a loan
/// </summary>
[Serializable]

public class LoanPaymentScheduleItem
{
    public uint LoanPaymentScheduleId { get; set; }

    /// <summary>
    /// The first payment is numbered 1. PeriodDays spans PeriodStart to PeriodEnd.
    /// </summary>
    public short PaymentNumber { get; set; }

    public DateOnly PeriodStart { get; set; }

    public DateOnly PeriodEnd { get; set; }

    public int PeriodDays { get; set; }

    public decimal PaymentAmount { get; set; }
}
