/*
 * Declares one read of the latest on-time payment predictions for a customer within a company.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface ICustomerRiskPredictionsRepository 
    {
        AIOntimePaymentPredictions GetLatestAIOntimePaymentPredictionsById(uint companyId, uint customerId);
    }
}
