/*
 * Bundles a JWT string with the LmsHandoffModel it accompanies.
 */
namespace Zenlaria.App.Lms.Models;

public class LmsHandoffResponse
{
    public string Jwt { get; set; }
    public LmsHandoffModel Handoff { get; set; }
}
