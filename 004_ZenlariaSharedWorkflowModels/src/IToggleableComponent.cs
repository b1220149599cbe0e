/*
 * Contract for anything carrying a settable Enabled switch.
 */
namespace Zenlaria.Shared.Workflow.Models
{
    public interface IToggleableComponent
    {
        public bool Enabled { get; set; }
    }
}
