using System;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers;

/// <summary>
/// Payment Type Response Model
/// </summary>
public class PaymentTypeModel
{
    /// <summary>
    /// Payment Id
    /// </summary>
    public long PaymentId { get; set; }

    /// <summary>
    /// Loan Model Id
    /// </summary>
    public long LoanModelId { get; set; }

    /// <summary>
    /// Payment Type
    /// </summary>
    public PaymentType PaymentType { get; set; }

    /// <summary>
    /// Payment Name
    /// </summary>
    public string PaymentName { get; set; }

    /// <summary>
    /// Payment Account Number
    /// </summary>
    public string PaymentAccountNumber { get; set; }

    /// <summary>
    /// Payment Expiration Date
    /// </summary>
    public DateTime? PaymentExpirationDate { get; set; }

    /// <summary>
    /// Card Type
    /// </summary>
    public CardType? CardType { get; set; }

    /// <summary>
    /// Bank Account Type
    /// </summary>
    public uint? BankAccountType { get; set; }

    /// <summary>
    /// Is Expired
    /// </summary>
    public bool IsExpired { get; set; }

    /// <summary>
    /// Variable Convenience Fee
    /// </summary>
    public decimal ConvenienceFee { get; set; }


    /// <summary>
    /// Gives a short log form that names only the id and type, for example "PaymentId:42 |
    /// PaymentType|Ach", and leaves out the account number and expiration date.
    /// </summary>
    public override string ToString()
    {
        // Keep this format in step with PaymentTypeResponse.ToString, which builds the same text
        // for the same fields.
        return $"{nameof(PaymentId)}:{PaymentId} | {nameof(PaymentType)}|{PaymentType.ToString()}";
    }
}
