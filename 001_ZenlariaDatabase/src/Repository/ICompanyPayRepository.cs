/*
 * Declares reads of a company's pay frequency records, either all of them or one by its id.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface ICompanyPayRepository
    {
        CompanyPay[] GetCompanyPayFrequencies(uint companyId);
        CompanyPay GetCompanyPay(uint companyId, uint companyPayId);
    }
}
