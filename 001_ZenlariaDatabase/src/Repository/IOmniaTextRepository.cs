/*
 * Declares one async call that processes an OmniaText request for a company.
 */
using Zenlaria.Database.Model;
using System.Threading.Tasks;

namespace Zenlaria.Database.Repository
{
	public interface IOmniaTextRepository
	{
		Task<OmniaTextProcessResponse> ProcessMessage(OmniaTextRequest request, uint companyId);
	}
}
