/*
 * Declares the data-access contract for decisions linked to a loan application. The methods that
 * work on an application take a company id and an application id. The three decision-log lookups
 * take only a decision log id and no company id.
 */
using Zenlaria.Database.Model;
using Zenlaria.Lms.Api.Enumeration.LoanApplication;

namespace Zenlaria.Database.Repository
{
    public interface IApplicationDecisionRepository
    {
        ApplicationDecisionLink[] GetApplicationDecisions(uint companyId, uint applicationId);
        ApplicationDecisionLink Store(uint companyId, uint applicationId, uint decisionId, DecisionType decisionType);
        ApplicationDecisionLink GetLatestApplicationDecision(uint companyId, uint applicationId);
        ApplicationDecisionLink GetPreviousApplicationDecision(uint companyId, uint applicationId);
        DecisionEngineMlaResponse GetMLAByDecisionLogId(uint decisionLogId);
        DecisionEngineOfacResponse GetOFACByDecisionLogId(uint decisionLogId);
        DecisionEngineApproval[] GetApprovalsByDecisionLogId(uint decisionLogId);
    }
}
