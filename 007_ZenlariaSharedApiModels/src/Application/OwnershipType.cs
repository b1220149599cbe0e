/*
 * Housing ownership; values start at 1, so 0 has no member.
 */
namespace Zenlaria.Shared.Api.Models.Application
{
	public enum OwnershipType
	{
		Own = 1,
		Rent = 2
	}
}
