/*
 * Read-only pairing of a display name with an integer key for header details.
 */
namespace Zenlaria.Shared.Workflow.Models
{
    public interface IHeaderDetailItem
	{
		public string DisplayName { get; }
		public int DisplayKey { get; }
	}
}
