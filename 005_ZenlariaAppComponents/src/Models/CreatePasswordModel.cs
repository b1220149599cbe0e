/*
 * Carries a single password value for a mobile profile.
 */
namespace Zenlaria.App.Components.Models;

public class CreatePasswordModel
{
    public string MobileProfilePassword { get; set; }
}
