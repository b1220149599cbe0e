using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;
#region snippet LoanFundingQueue
/// <summary>Represents a record in the loan_funding_queue table.</summary>
/// <remarks>
/// The database schema is subject to change. for the latest schema information,
/// please use the Model folder located in Zenlaria.Database.Qdb/Model.
/// </remarks>
[Table("loan_funding_queue")]
public class LoanFundingQueue
{
	/// <summary>The unique key of the loan_funding_queue table.</summary>
	[Column("id")]
	[Key]
	public uint LoanFundingQueueId { get; set; }

	/// <summary>The unique key of the store.</summary>
	[Column("company_id")]
	public uint CompanyId { get; set; }

	/// <summary>The unique key of the transaction_items table.</summary>
	[Column("trans_item_id")]
	public uint TransactionItemId { get; set; }

	/// <summary>The funding date created in queue.</summary>
	[Column("creation_date_utc")]
	public DateTime? CreatedOnUTC { get; set; }

	/// <summary>The integer id of enums representing the status.</summary>
	[Column("status_id")]
	public uint StatusIdFlags { get; set; }

	/// <summary>The date of last update.</summary>
	[Column("status_date_utc")]
	public DateTime? StatusLastChangedOnUTC { get; set; }

	/// <summary>The unique key of the funding method.</summary>
	[Column("funding_method_id")]
	public uint FundingMethodId { get; set; }

	/// <summary>The unique id of the funding location, which is the ATM.</summary>
	[Column("funding_location")]
	public uint? FundingLocationIdentifier { get; set; }

	/// <summary>The unique key of the customer debit card.</summary>
	[Column("customer_card_id")]
	public uint? CustomerCardId { get; set; }

	/// <summary>The unique key of the customer bank.</summary>
	[Column("customer_bank_id")]
	public uint? CustomerBankId { get; set; }

	/// <summary>The amount that will be funded.</summary>
	[Column("funding_amount")]
	public decimal FundingAmount { get; set; }

	/// <summary>The schedule id of ach process.</summary>
	[Column("ach_sched_id")]
	public uint? ACHScheduleId { get; set; }

	/// <summary>The reference returned by 3rd party providers. current: EVO and DAVE</summary>
	[Column("reference_id")]
	public string? ReferenceId { get; set; }

	/// <summary>The description of failure.</summary>
	[Column("reason")]
	public string? FundingStatusReason { get; set; }

	/// <summary>Any extended data in JSON format.</summary>
	[Column("ext")]
	public string? ExtendedData { get; set; }
}
#endregion
