/*
 * Declares company-level reads: the company record, the zone view for a district and the company's
 * setup list.
 */
using System.Collections.Generic;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface ICompanyRepository
    {
        Company Get(uint companyId);
        ZoneView GetZoneViewByDistrictId(uint companyId, uint districtId);
        List<Setup> GetCompanySetup(uint companyId);
    }
}
