/*
 * Declares lookups for application sources and their categories. GetCategories takes no company
 * id, while the other lookups are scoped to a company.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface IApplicationSourceRepository
    {
        ApplicationSourceCategory[] GetCategories();
        ApplicationSource GetBySourceName(uint companyId, string sourceName);
        ApplicationSource[] GetByCompanyId(uint companyId);
        LoanApplicationSourceCategoryLink[] GetLoanApplicationSourceCategoryLinks(uint companyId, uint loanModelId);
    }
}
