/*
 * Declares passcode lookups, either by company and store or by user name, both filtered by
 * PasscodeType, plus a read of extension rows for a passcode id.
 */
using System.Collections.Generic;
using Zenlaria.Database.Model;
using Zenlaria.Lms.Api.Enumeration.CompanyTypes;

namespace Zenlaria.Database.Repository
{
    public interface ICompanyPasscodeRepository
    {
        CompanyPasscode Get(uint companyId, uint storeId, PasscodeType passcodeType);

        CompanyPasscode GetByUser(PasscodeType passcodeType, string userName);

        List<CompanyPasscodeExt> GetExt(uint passcodeId);
    }
}
