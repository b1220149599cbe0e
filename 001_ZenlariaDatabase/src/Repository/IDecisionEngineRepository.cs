/*
 * Declares data access for decision engine logs. Inserting a trust science log returns a uint, and
 * the update method takes a uint logId with the request id, score, response and response time.
 */
using Zenlaria.Database.Model;
using Zenlaria.Lms.Api.Enumeration.DecisionEngine.TrustScience;

namespace Zenlaria.Database.Repository
{
	public interface IDecisionEngineRepository
	{
		uint InsertTrustScienceLog(TrustScienceLog log);
		bool UpdateTrustScienceLog(uint companyId, ApprovalType approvalType, uint logId, string requestId, uint score, string response, DateTime responseDateTime);
		bool GetDecisionEngineLogRescoreFlag(uint customerId, uint companyId);
		int GetDecisionEngineLogId(uint customerId, uint companyId);
	}
}
