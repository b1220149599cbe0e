/*
 * Monthly pay timing option; SameDay is 0 and SameWeek is 1.
 */
namespace Zenlaria.Shared.Api.Models.Application
{
	public enum MonthlyPayFrequencyType
	{
		SameDay = 0,
		SameWeek
	}
}
