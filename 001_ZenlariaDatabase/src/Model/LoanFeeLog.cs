using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;
#region snippet LoanFeeLog
/// <summary>Represents a record in the loan_fee_log table.</summary>
/// <remarks>
/// The database schema is subject to change. for the latest schema information,
/// please use the Model folder located in Zenlaria.Database.Qdb/Model.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("loan_fee_log")]
public class LoanFeeLog
{
	/// <summary>The unique key for the loan_fee_log table.</summary>
	[Column("id")]
	public uint LoanFeeLogId { get; set; }

	/// <summary>The unique key of the store that did the transaction.</summary>
	[Column("company_id")]
	public uint CompanyId { get; set; }

	/// <summary>The id from transactions table when it was created.</summary>
	[Column("hdr_id")]
	public uint TransactionHeaderId { get; set; }

	/// <summary>The specific id of the fee applied by hdr_id.</summary>
	[Column("loan_fee_id")]
	public uint LoanFeeId { get; set; }

	/// <summary>The id of the trans_item logged against.</summary>
	[Column("trans_id")]
	public uint TransactionItemId { get; set; }

	/// <summary>The amount of fee charged to loan, and not discounted.</summary>
	[Column("fee_dollar")]
	public decimal FeeDollar { get; set; }

	/// <summary>The percentage over the loan total, and not discounted.</summary>
	[Column("fee_percent")]
	public decimal FeePercent { get; set; }

	/// <summary>The total APR for the fee of the loan, which includes discounts.</summary>
	[Column("fee_apr")]
	public decimal FeeAPR { get; set; }

	/// <summary>The effective date for the fee.</summary>
	[Column("effective_date")]
	public DateOnly EffectiveDate { get; set; }

	/// <summary>The expiration date for the fee.</summary>
	[Column("expire_date")]
	public DateOnly? ExpirationDate { get; set; }
}
#endregion
