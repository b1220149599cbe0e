/*
 * Declares the string Repay customer id saved and read per company and customer, along with reads
 * of that customer's details and address.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
	public interface IRepayCustomerRepository
	{
		string GetRepayCustomerId(uint companyId, uint customerId);
		void SaveRepayCustomerId(uint companyId, uint customerId, string repayCustomerId);
		Customer GetCustomerDetails(uint companyId, uint customerId);
		CustomerAddress GetCustomerAddress(uint companyId, uint customerId);
	}
}
