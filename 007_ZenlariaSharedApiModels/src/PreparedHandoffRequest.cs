/*
 * Carries a token and a handoff URL together.
 */
namespace Zenlaria.Shared.Api.Models;

public class PreparedHandoffRequest
{
    public string Token { get; set; }
    public string HandoffUrl { get; set; }
}
