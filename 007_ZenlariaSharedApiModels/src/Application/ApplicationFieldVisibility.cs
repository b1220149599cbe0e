/*
 * Field visibility, with None as the zero default before Hidden.
 */
namespace Zenlaria.Shared.Api.Models.Application
{
	public enum ApplicationFieldVisibility
	{
		None = 0,
		Hidden = 1,
		Optional = 2,
		Required = 3
	}
}
