/*
 * Declares reads of states: all of them asynchronously, or one by id in sync or async form.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
	public interface IStateRepository
	{
		Task<IEnumerable<State>> Get();
		State GetById(uint id);
		Task<State> GetByIdAsync(uint id);
	}
}
