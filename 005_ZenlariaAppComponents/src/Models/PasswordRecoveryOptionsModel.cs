/*
 * Pairs one numeric password recovery option id with its display text.
 */
namespace Zenlaria.App.Components.Models
{
    public class PasswordRecoveryOptionsModel
    {
        public int OptionId { get; set; }
        public string OptionText { get; set; }
    }
}
