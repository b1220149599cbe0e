using Zenlaria.Database.Model;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

#region snippet LoanSigningSigner
/// <summary>Represents a record in the loan_signing_signer table</summary>
/// <remarks>
/// The database schema is subject to change. for the latest schema information,
/// please use the Model folder located in Zenlaria.Database.Qdb/Model.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("loan_signing_signer")]
public class LoanSigningSigner
{
	/// <summary>The unique identifier for each signature record, auto-incremented and serves as the primary key.</summary>
	[Key]
	[Column("id")]
	public uint LoanSignerId { get; set; }

	/// <summary>Refers to the hdr_id in the transactions table, showing the transaction this signature belongs to.</summary>
	[Column("hdr_id")]
	public uint TransactionHeaderId { get; set; }

	/// <summary>Refers to the trans_id in the transaction_items table, which identifies the specific item related to this signature.</summary>
	[Column("trans_id")]
	public uint TransactionItemId { get; set; }

	/// <summary>Indicates whether the signer is an applicant or a co-applicant. Defaults to 'applicant'</summary>
	[Column("signer_type")]
	public string? SignerType { get; set; }

	/// <summary>A unique GUID identifying the signer, likely used for secure redirection to the Vyne web service.</summary>
	[Column("signer_guid")]
	public Guid SignerGuid { get; set; }

	/// <summary>Indicates whether the signature is complete for this signer. Defaults to 0 (incomplete) and is updated to 1 when the signature process is complete</summary>
	[Column("is_complete")]
	public bool IsComplete { get; set; }

	/// <summary>The date and time the signature process was completed for this signer. Defaults to 0 (incomplete) and can remain 0 if the process is not complete.</summary>
	[Column("completed_dt")]
	public DateTime? CompletedDateUTC { get; set; }

	/// <summary>The IP address associated with the signer's activity during the signature process.</summary>
	[Column("ip_address")]
	public string? IPAddress { get; set; }

	/// <summary>Navigation property linking the transaction header associated with the signer.</summary>
	[ForeignKey(nameof(TransactionHeaderId))]
	public virtual TransactionHeader TransactionHeader { get; set; } = null!;

	/// <summary>Navigation property linking the transaction item associated with the signer.</summary>
	[ForeignKey(nameof(TransactionItemId))]
	public virtual TransactionItem TransactionItem { get; set; } = null!;
}
#endregion
