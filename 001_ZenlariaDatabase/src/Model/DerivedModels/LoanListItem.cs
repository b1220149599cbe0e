using System.ComponentModel.DataAnnotations.Schema;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Database.Model.DerivedModels;

/// <summary>
/// Loan list view model.
/// </summary>
public class LoanListItem
{
    /// <summary>
    /// Has no Table attribute; rows are filled from a query that must return these column names.
    /// </summary>
    [Column("trans_hdr_id")]
    public uint TransHdrId { get; set; }

    [Column("customer_id")]
    public uint CustomerId { get; set; }

    /// <summary>
    /// Loan public loan ID.
    /// </summary>
    [Column("public_loan_id")]
    public string? PublicLoanId { get; set; }

    /// <summary>
    /// Nullable so a loan with no balance column value loads as null rather than failing.
    /// </summary>
    [Column("balance")]
    public decimal? Balance { get; set; }

    /// <summary>
    /// Loan status ID.
    /// </summary>
    [Column("status_id")]
    public LoanStatus LoanStatus { get; set; }

    /// <summary>
    /// Loan model name.
    /// </summary>
    [Column("loan_model_name")]
    public string? LoanModelName { get; set; }
}
