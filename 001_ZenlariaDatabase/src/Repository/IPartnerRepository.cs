/*
 * Declares reads of a partner and its PartnerPayment record within a company.
 */
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
	public interface IPartnerRepository
	{
		PartnerPayment GetPartnerPayment(uint companyId, uint partnerId);
		Partner GetPartner(uint companyId, uint partnerId);
	}
}
