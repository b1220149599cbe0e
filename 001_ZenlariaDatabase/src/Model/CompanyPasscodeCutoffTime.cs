using System.ComponentModel.DataAnnotations.Schema;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Model;

/// <summary>
/// Represents a CompanyPasscodeCutoffTime.
/// </summary>
[Table("company_passcode_cutoff_time")]
public class CompanyPasscodeCutoffTime
{
    /// <summary>
    /// Gets or sets the identifier.
    /// </summary>
    /// <remarks>
    /// Field: id.
    /// </remarks>
    [Column("id")]
    public int CompanyPasscodeCutoffTimeId { get; set; }
    /// <summary>
    /// Gets or sets the identifier.
    /// </summary>
    /// <remarks>
    /// Field: company_id.
    /// </remarks>
    [Column("company_id")]
    public uint? CompanyId { get; set; }
    /// <summary>
    /// Gets or sets the identifier.
    /// </summary>
    /// <remarks>
    /// Field: company_passcode_id.
    /// </remarks>
    [Column("company_passcode_id")]
    public uint CompanyPasscodeId { get; set; }
    /// <summary>
    /// Gets or sets the type of cuttoff service.
    /// </summary>
    /// <remarks>
    /// Field: cutoffType.
    /// </remarks>
    [Column("cutoffType")]
    public PasscodeServiceTypes CuttoffServiceType { get; set; }
    /// <summary>
    /// Gets or sets the day of week.
    /// </summary>
    /// <remarks>
    /// Field: day_of_week.
    /// </remarks>
    [Column("day_of_week")]
    public int DayOfWeek { get; set; }
    /// <summary>
    /// Gets or sets the cutoff time.
    /// </summary>
    /// <remarks>
    /// Field: cutoff_time.
    /// </remarks>
    [Column("cutoff_time")]
    public TimeOnly? CutoffTime { get; set; }
    /// <summary>
    /// Gets or sets the effective date UTC.
    /// </summary>
    /// <remarks>
    /// Field: effective_date.
    /// </remarks>
    [Column("effective_date")]
    public DateTime? EffectiveDateUTC { get; set; }
    /// <summary>
    /// Gets or sets the expiration date UTC.
    /// </summary>
    /// <remarks>
    /// Field: expire_date.
    /// </remarks>
    [Column("expire_date")]
    public DateTime? ExpirationDateUTC { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether [ignore cutoff for expiration].
    /// </summary>
    /// <remarks>
    /// Field: ignore_for_expiration.
    /// </remarks>
    [Column("ignore_for_expiration")]
    public bool IgnoreCutoffForExpiration { get; set; }
}
