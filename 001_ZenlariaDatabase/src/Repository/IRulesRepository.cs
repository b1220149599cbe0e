/*
 * Declares reads of cached applied rules for a company, selected by either store id or loan model
 * id.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
	public interface IRulesRepository
	{
		List<AppliedRule> GetAppliedRulesCacheForStoreId(uint companyId, uint storeId);
		List<AppliedRule> GetAppliedRulesCacheForLoanModelId(uint companyId, uint loanModelId);
	}
}
