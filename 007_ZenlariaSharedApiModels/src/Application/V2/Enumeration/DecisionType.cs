/*
 * Decision depth: None is 0 and the default, then Prequalification 1 and Full 2.
 */
namespace Zenlaria.Shared.Api.Models.Application.V2.Enumeration
{
	public enum DecisionType
	{
		None = 0,
		Prequalification = 1,
		Full = 2
	}
}
