/*
 * Carries a token, a username, a target relative page, a user kind and a culture name for a
 * handoff.
 */
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.App.Components.Models;

public class HandoffModel
{
    public string? Token { get; set; }
    public string? Username { get; set; }
    public string? TargetRelativePage { get; set; }
    public UserKind UserKind { get; set; }
    public string? CultureName { get; set; }
}
