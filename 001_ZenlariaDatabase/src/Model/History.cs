using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;

/// <summary>
/// Keyless history projection; every ID and amount is non-nullable, so a NULL in any of those
/// columns fails the whole query. LastSvcBusDate is the only nullable date. NumPmts is decimal
/// rather than integer, so counts must be converted before use as loop bounds or indexes.
/// LastPmtDate is a string while BusDate is a DateTime, so sorting or comparing by last payment
/// date works on text unless it is parsed first.
/// </summary>
public class History
{
	/// <summary>
	/// Customer on the loan
	/// </summary>
	[Column("customer_id")]
	public uint CustomerId { get; set; }

	/// <summary>
	/// Trans header ID of the transactions
	/// </summary>
	[Column("hdr_id")]
	public uint HdrId { get; set; }

    /// <summary>
    /// Model from which the loan was made from
    /// </summary>
    [Column("loan_model_id")]
    public uint LoanModelId { get; set; }

    /// <summary>
    /// Label of the model the loan was made from
    /// </summary>
    [Column("loan_model_name")]
    public string LoanModelName { get; set; } = default!;

    /// <summary>
    /// The public facting loan ID (no leading store ID or dash, ID listed is just the the PublicLoanId number)
    /// </summary>
    [Column("loan_id")]
	public string LoanId { get; set; } = default!;

	/// <summary>
	/// How the loan was created
	/// </summary>
	[Column("sys_type_id")]
	public uint SysTypeId { get; set; }

	/// <summary>
	/// Real date, not utc, of the last system runtime
	/// </summary>
	[Column("last_svc_bus_date")]
	public DateTime? LastSvcBusDate { get; set; }

	/// <summary>
	/// Date the loan was originally funded, may match last_svc_bus_date if no installments were paid
	/// </summary>
	[Column("orig_date")]
	public DateTime OrigDate { get; set; }

    /// <summary>
    /// Total note of the loan
    /// </summary>
    [Column("total_note")]
    public decimal TotalNote { get; set; }

	/// <summary>
	/// Number of payments in the entire payment schedule
	/// </summary>
	[Column("num_pmts")]
	public decimal NumPmts { get; set; }

    /// <summary>
    /// Current principle balance of the loan
    /// </summary>
    [Column("balance")]
    public decimal Balance { get; set; }

    /// <summary>
    /// Current due date of the loan
    /// </summary>
    [Column("effective_due_date")]
    public DateTime EffectiveDueDate { get; set; }

    /// <summary>
    /// The current loan status in case there are multiple states such as unfunded, funded and email pending. Such statuses can co-exist with a collection status like 'regular'
    /// </summary>
    [Column("status_id")]
    public uint StatusId { get; set; }

    /// <summary>
    /// Non translated machine status name
    /// </summary>
    [Column("status")]
	public string Status { get; set; } = default!;

	/// <summary>
	/// Name of the sub status ID, such as CSO
	/// </summary>
	[Column("sub_status_name")]
	public string SubStatusName { get; set; } = default!;

	/// <summary>
	/// This is either actually customer service loan or store type 0 (purchased) or 1 (ownloan)
	/// </summary>
	[Column("collections_status_id")]
	public uint CollectionsStatusId { get; set; }

	/// <summary>
	/// Combines the status with the collections status using '-'
	/// </summary>
	[Column("full_status")]
	public string FullStatus { get; set; } = default!;

	/// <summary>
	/// Date when the payment was processed
	/// </summary>
	[Column("last_pmt_date")]
	public string LastPmtDate { get; set; } = default!;

	/// <summary>
	/// Date the payment was made to the loan
	/// </summary>
	[Column("bus_date")]
	public DateTime BusDate { get; set; }

	/// <summary>
	/// The transaction ID of the service of payment
	/// </summary>
	[Column("vt_trans_id")]
	public string VtTransId { get; set; } = default!;

	/// <summary>
	/// Amount of the payment last paid
	/// </summary>
	[Column("pmt_amt")]
	public decimal PmtAmt { get; set; }
}
