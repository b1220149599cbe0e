/*
 * Returns the referrer authority to expect, a relative target page, the user kind and a culture
 * name for a handoff.
 */
namespace Zenlaria.Shared.Api.Models;

public class PreparedHandoffResponse
{
    public string ExpectedReferrerAuthority { get; set; }
    public string TargetRelativePage { get; set; }
    public Lms.Api.Enumeration.UserKind UserKind { get; set; }
    public string CultureName { get; set; }
}
