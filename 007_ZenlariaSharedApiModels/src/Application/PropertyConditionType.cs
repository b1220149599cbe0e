/*
 * Declared order differs from the values: ascending by value, the order is Excellent, Good, Fair,
 * Poor.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Shared.Api.Models.Application
{
	public enum PropertyConditionType
	{
		Excellent = 1,
		Fair = 3,
		Good = 2,
		Poor = 4
	}
}
