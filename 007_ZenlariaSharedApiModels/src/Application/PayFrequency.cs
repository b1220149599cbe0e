/*
 * Pay frequency from Weekly at 0 to Monthly at 3.
 */
namespace Zenlaria.Shared.Api.Models.Application
{
	public enum PayFrequency
	{
		Weekly = 0,
		BiWeekly = 1,
		SemiMonthly = 2,
		Monthly = 3
	}
}
