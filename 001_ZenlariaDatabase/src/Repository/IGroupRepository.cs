/*
 * Declares lookups of Group records: all of them, one by id, or those for a user id.
 */
using Zenlaria.Database.Administration;

namespace Zenlaria.Database.Repository
{
	public interface IGroupRepository
	{
		IEnumerable<Group> Get();
		Group Get(uint id);
		IEnumerable<Group> GetByUserId(uint id);
	}
}
