/*
 * Declares one async read returning a UTC date and time as a UtilityUtcDateTime.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
	public interface IUtilityRepository
	{
		Task<UtilityUtcDateTime> GetUtcDateTime();
	}
}
