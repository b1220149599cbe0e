/*
 * Declares reads and creation of application submission details. CreateNew returns a uint rather
 * than the model, and its decision log and workflow ids are nullable.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface IApplicationSubmissionDetailRepository
    {
        ApplicationSubmissionDetail GetByApplicationId(uint companyId, uint applicationId);
        ApplicationSubmissionDetail[] GetByApplicationCustomer(uint companyId, uint customerId);
        uint CreateNew(uint companyId, uint applicationId, uint? decisionLogId, bool isComponentWorkflow, uint? workflowId);
    }
}
