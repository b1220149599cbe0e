/*
 * Asks the related products API two yes-or-no questions with the session's API key and bearer
 * token: whether a company passcode applies for a company, store and passcode type, and whether
 * the bank access token for a customer is valid. Both build the path from segments and read a bare
 * JSON boolean.
 */
using Flurl.Http;
using Microsoft.Extensions.Configuration;
using Zenlaria.App.Lms.Core;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.App.Lms.Providers;
public class PlaidProvider : IPlaidProvider

{
    private readonly SessionContext sessionContext;
    public PlaidProvider(SessionContext sessionContext)
    {
        this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
    }

    public async Task<bool> GetPlaidCompanyPasscode(uint companyId, uint storeId, Zenlaria.Lms.Api.Enumeration.CompanyTypes.PasscodeType passcodeType)
    {

        // The enum is added as a path segment without a cast, so its name is sent rather than its
        // number, unlike the int cast used for ObjectMaster in NoteProvider.
        return await this.sessionContext.RelatedProducts.ApiUrl
             .WithHeader("x-api-key", this.sessionContext.ApiKey)
             .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
             .AppendPathSegment("api/Customer/CompanyPasscode", false)
             .AppendPathSegment(companyId, false)
             .AppendPathSegment(storeId, false)
             .AppendPathSegment(passcodeType, false)
             .GetJsonAsync<bool>();
    }

    public async Task<bool> GetBankConfigurationToken(uint customerId, CancellationToken cancellation)
    {
       
        // The path is api/plaid/VerifyAccessToken/{customerId}. This is the only cancellable call
        // in the class.
        return await this.sessionContext.RelatedProducts.ApiUrl
             .WithHeader("x-api-key", this.sessionContext.ApiKey)
             .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
             .AppendPathSegment("api/plaid/VerifyAccessToken", false)
             .AppendPathSegment(customerId, false)
             .GetJsonAsync<bool>(cancellation);
    }
   
}
