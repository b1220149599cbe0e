/*
 * Card brand, with None at 0 as the default and Discover at 4.
 */
namespace Zenlaria.Shared.Api.Models.Application.V2.Enumeration
{
    public enum CardType
    {
		None = 0,
		MasterCard = 1,
		Visa = 2,
		AMEX = 3,
		Discover = 4
	}
}
