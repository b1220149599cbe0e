/*
 * Declares async reads of quote details, either one quote by id or the quotes for a customer, both
 * scoped by company.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
	public interface IQuoteRepository
	{
		Task<QuoteDetail> GetQuoteDetail(uint companyId, uint quoteId);
		Task<IEnumerable<QuoteDetail>> GetQuotesForCustomer(uint companyId, uint customerId);
	}
}
