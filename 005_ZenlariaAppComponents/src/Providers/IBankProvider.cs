using Zenlaria.Shared.Api.Models.Bank;
using Zenlaria.Shared.Api.Models.Bank.OmniaPay;

namespace Zenlaria.App.Components.Providers;

/// <summary>
/// Interface for managing bank-related operations.
/// </summary>
public interface IBankProvider
{
    /// <summary>
    /// Performs a VeriStop query to check routing and account numbers.
    /// </summary>
    /// <param name="routingNumber">Bank routing number.</param>
    /// <param name="accountNumber">Bank account number.</param>
    /// <param name="storeId">Optional store ID associated with the query.</param>
    /// <returns>The results of the VeriStop query.</returns>
    public Task<VeriStopQueryResults> VeriStopQuery(string routingNumber, string accountNumber, uint? storeId);

    /// <summary>
    /// Retrieves the bank name based on the provided routing number and store ID.
    /// </summary>
    /// <param name="routingNumber">Bank routing number.</param>
    /// <param name="storeId">The store ID.</param>
    /// <returns>The name of the bank associated with the routing number and store ID.</returns>
    public Task<string> GetBankName(string routingNumber, uint storeId);

    /// <summary>
    /// Tokenizes a Finix bank using the provided token.
    /// </summary>
    /// <param name="tokenId">The token ID for the Finix bank.</param>
    /// <returns>The response containing the tokenized bank information.</returns>
    public Task<BankTokenResponse> TokenizeFinixBank(string tokenId);

    /// <summary>
    /// Retrieves bank information for OmniaPay.
    /// </summary>
    /// <returns>The response containing the bank information for OmniaPay.</returns>
    public Task<OmniaPayBankInfo> GetOmniaPayBankInfo();
}
