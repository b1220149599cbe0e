/*
 * One company cutoff entry for a day of the week and a service type, with holiday and expiration
 * flags, entry and send dates, and the provider. CutoffTime is nullable; the other dates are not.
 */
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Ach;

namespace Zenlaria.Shared.Api.Models.Company;

public class CompanyACHCutoffTimeInfo
{
    public long Id { get; set; }
    public uint CompanyId { get; set; }
    public long CompanyPasscodeID { get; set; }
    public PasscodeServiceTypes ServiceType { get; set; }
    public DayOfWeek DayOfWeek { get; set; }
    public DateTime? CutoffTime { get; set; }
    public bool IgnoreForExpiration { get; set; }
    public bool IsHoliday { get; set; }
    public DateTime EffectiveEntryDate { get; set; }
    public DateTime SendDate { get; set; }
    public AchProviderType AchProviderId { get; set; }
}
