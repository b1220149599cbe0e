using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Database.Model;
#region snippet LoanTransactionStatus
/// <summary>Represents a record in the trans_status table</summary>
/// <remarks>
/// The database schema is subject to change. for the latest schema information,
/// please use the Model folder located in Zenlaria.Database.Qdb/Model.
/// </remarks>
[Table("trans_status")]
public class LoanTransactionStatus
{
	/// <summary>The unique identifier for transaction statuses, representing system-defined statuses.Auto-increment starts at 100.</summary>
	[Key]
	[Column("id")]
	public LoanStatus LoanStatus { get; set; }

	/// <summary>Associates the status with a specific transaction 4 for 'Loans', -1 for 'All' types.</summary>
	[Column("sys_type_id")]
	public uint SystemTypeId { get; set; }

	/// <summary>The name or description of the status (e.g., Collections, UnPaid).</summary>
	[Column("status")]
	public string Status { get; set; } = null!;

	/// <summary>Indicates if the transaction is considered directed return by default.</summary>
	[Column("is_returned")]
	public bool IsReturned { get; set; }

	/// <summary>Flags whether the transaction status is considered outstanding.</summary>
	[Column("is_outstanding")]
	public bool IsOutstanding { get; set; }

	/// <summary>Indicates if the transaction status is legal.</summary>
	[Column("is_legal")]
	public bool IsLegal { get; set; }

	/// <summary>Flags if the system type can be changed after the transaction is made.</summary>
	[Column("is_editable")]
	public bool IsEditable { get; set; }

	/// <summary>Indicates if the transaction status is enabled.</summary>
	[Column("is_enabled")]
	public bool IsEnabled { get; set; }
}
#endregion
