using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;

/// <summary>
/// Lookup table of queue statuses. Every setter is private and marked ReadOnly(true), so
/// application code cannot change these rows; EF Core still fills them through the private setters
/// when reading. No [Key] attribute is shown, so the key on FundingQueueStatusId must be configured
/// in the DbContext. Status and LocalizationToken use default!, which silences nullable warnings
/// but leaves them null until EF populates them.
/// </summary>
[Table("sys_funding_queue_status")]
public class FundingQueueStatus
{
	/// <summary>
	/// The unique ID of the Status
	/// </summary>
	[Column("id")]
	[ReadOnly(true)]
	public uint FundingQueueStatusId { get; private set; }

	/// <summary>
	/// User friendly name of the status of an item in the queue
	/// </summary>
	[Column("status_name")]
	[ReadOnly(true)]
	public string Status { get; private set; } = default!;

	/// <summary>
	/// Determines if an item in the queue is in a status where it either requires manual or automated scheduling
	/// </summary>
	[Column("needs_scheduling")]
	[ReadOnly(true)]
	public bool NeedsScheduling { get; private set; }

	/// <summary>
	/// Determines if an item in the queue has been handled and does not require additional action
	/// </summary>
	[Column("is_complete")]
	[ReadOnly(true)]
	public bool IsComplete { get; private set; }

	/// <summary>
	/// If this status has replaced an older status. Will be null if it has never replaced another status. Used for recording purposes.
	/// </summary>
	[Column("replaces_status_id")]
	[ReadOnly(true)]
	public uint? ReplacesStatusId { get; private set; }

	/// <summary>
	/// The localization token associated with the status name for use in translation management
	/// </summary>
	[Column("localization_token")]
	[ReadOnly(true)]
	public string LocalizationToken { get; private set; } = default!;
}
