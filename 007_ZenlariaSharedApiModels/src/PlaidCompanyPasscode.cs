/*
 * Identifies a company and store together with a passcode type, which defaults to an empty string.
 */
namespace Zenlaria.Shared.Api.Models;

public class PlaidCompanyPasscode
{
    public uint CompanyId { get; set; }
    public uint StoreId { get; set; }
    public string PasscodeType { get; set; } = string.Empty;
}
