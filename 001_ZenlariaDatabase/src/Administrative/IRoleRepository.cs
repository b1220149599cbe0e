/*
 * Finds roles by company and name or by role id asynchronously with optional cancellation, or
 * lists a company's roles synchronously.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Zenlaria.Database.Administrative
{
	public interface IRoleRepository
	{
		Task<Role> GetActiveRoleByName(uint companyId, string name, CancellationToken cancellation = default(CancellationToken));
		Role[] GetAllForCompany(uint companyId);
		Task<Role> GetByRoleId(uint roleId, CancellationToken cancellation = default(CancellationToken));
	}
}
