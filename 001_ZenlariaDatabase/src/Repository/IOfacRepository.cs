/*
 * Adds OFAC whitelist entries and finds one by customer, SDN entry and search hash.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository 
{
	public interface IOfacRepository 
	{
		long AddWhitelist(OfacWhitelist whiteList);
		OfacWhitelist GetWhitelist(uint customerId, uint sdnEntryId, string searchHash);
	}
}
