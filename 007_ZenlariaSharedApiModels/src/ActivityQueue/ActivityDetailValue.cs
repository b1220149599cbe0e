/*
 * Detail value text that defaults to empty, with an optional URL.
 */
namespace Zenlaria.Shared.Api.Models.ActivityQueue;

public class ActivityDetailValue
{
	public string? Url { get; set; }
	public string Value { get; set; } = "";
}
