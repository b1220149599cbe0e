using Zenlaria.Lms.Api.Enumeration.CompanyTypes;

namespace Zenlaria.App.Lms.Providers;

/// <summary>
/// Bank link and passcode checks (implemented by <see cref="PlaidProvider"/>).
/// </summary>
public interface IPlaidProvider
{
    Task<bool> GetPlaidCompanyPasscode(uint companyId, uint storeId, PasscodeType passcodeType);

    Task<bool> GetBankConfigurationToken(uint customerId, CancellationToken cancellation);
}
