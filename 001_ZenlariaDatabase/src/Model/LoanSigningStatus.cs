using Zenlaria.Database.Model;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

#region snippet LoanSigningStatus
/// <summary>Represents a record in the loan_signing_status table</summary>
/// <remarks>
/// The database schema is subject to change. for the latest schema information,
/// please use the Model folder located in Zenlaria.Database.Qdb/Model.
/// </remarks>
[ExcludeFromCodeCoverage]
[Table("loan_signing_status")]
public class LoanSigningStatus
{
	/// <summary>Identifies the transaction associated with the signing process, linked to the hdr_id field in the transactions table.</summary>
	[Column("hdr_id")]
	public uint TransactionHeaderId { get; set; }

	/// <summary>Refers to the trans_id in the transaction_items table, which represents the specific item involved in the signing process.</summary>
	[Column("trans_id")]
	public uint TransactionItemId { get; set; }

	/// <summary>A globally unique identifier used to initiate an Esignature request to Vyne. This GUID is later updated in the client_redirect_url field after the request is generated.</summary>
	[Column("esig_guid")]
	public Guid ESigGuid { get; set; }

	/// <summary>Indicates whether the signing process is complete for this record.Default value is 0 (incomplete).</summary>
	[Column("is_complete")]
	public bool IsComplete { get; set; }

	/// <summary>Stores the date and time the signing process was completed.Default value is 0 (indicating incomplete.</summary>
	[Column("completed_dt")]
	public DateTime? CompletedDateUTC { get; set; }

	/// <summary>Captures the expiration date and time for the signing process.Default value is 0 (no expiration).</summary>
	[Column("expiration_utc")]
	public DateTime? ExpirationUTC { get; set; }

	/// <summary>Tracks the original expiration date and time if the signing window has been extended.Default value is 0.</summary>
	[Column("original_expiration_utc")]
	public DateTime? FinalExpirationUTC { get; set; }

	/// <summary>Stores a new e-signature GUID if the customer resends the signing request.</summary>
	[Column("new_esign_guid")]
	public Guid? NewEsignGuid { get; set; }

	/// <summary>Indicates whether the eSignature process should be deferred to a later date. Defaults to false.</summary>
	[Column("defer_esign")]
	public bool IsEsignDefered { get; set; }

	/// <summary>Navigation property linking the transaction header associated with the signature status.</summary>
	[ForeignKey(nameof(TransactionHeaderId))]
	public virtual TransactionHeader TransactionHeader { get; set; } = null!;

	/// <summary>Navigation property linking the transaction item associated with the signature status.</summary>
	[ForeignKey(nameof(TransactionItemId))]
	public virtual TransactionItem TransactionItem { get; set; } = null!;
}
#endregion
