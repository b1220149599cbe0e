/*
 * Declares one read that returns the funding queue statuses as an array.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
	public interface ILoanFundingRepository
	{
		FundingQueueStatus[] GetFundingQueueStatuses();
	}
}
