/*
 * Holds a customer's bank account for editing: routing and account numbers with confirmation
 * copies, balance and NSF figures, an address, option flags for double entry and a check scanner,
 * and custom field values. Most string properties start as empty strings. ExtCheckScannerModel and
 * BankTokenId have no initializer, so they stay null until set. The class does not compare the
 * numbers with their confirmations.
 */
using Zenlaria.Shared.Api.Models.System.CustomFields;

namespace Zenlaria.App.Components.Models;
public class CustomerBankEdit
{
    public uint Id { get; set; }
    public uint CompanyId { get; set; }
    public uint? CustomerId { get; set; }
    public uint? TypeId { get; set; }
    public string TypeName { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Phone { get; set; } = string.Empty;
    public string RoutingNum { get; set; } = string.Empty;
    /// <summary>
    /// The second copy of the routing number, kept apart from RoutingNum so the two entries can be
    /// compared.
    /// </summary>
    public string RoutingNumberConfirmation { get; set; } = string.Empty;
    public string AccountNum { get; set; } = string.Empty;
    /// <summary>
    /// The second copy of the account number, paired with AccountNum in the same way.
    /// </summary>
    public string AccountNumberConfirmation { get; set; } = string.Empty;
    public bool ForceDoubleBlindEntryOfRoutingAndAccount { get; set; }
    public bool EnableBankRoutingandAccountNumberConfirmation { get; set; }
    public bool EnableExtCheckScanner { get; set; }
    public string ExtCheckScannerModel { get; set; }
    public bool? IsDirectDeposit { get; set; }
    public DateTime? PrevStmtDate { get; set; }
    public bool? Status { get; set; }
    public bool? Primary { get; set; }
    public string DdaPrn { get; set; } = string.Empty;
    public bool? IsDda { get; set; }
    public decimal? BeginBalanceAmt { get; set; }
    public decimal? EndBalanceAmt { get; set; }
    public decimal? CreditAmt { get; set; }
    public decimal? DebitAmt { get; set; }
    public bool? IsHidden { get; set; }
    public DateTime? AccountOpenDate { get; set; }
    public int NumNSFs { get; set; }
    public uint BankVerificationOption { get; set; }
    public string Address1 { get; set; } = string.Empty;
    public string Address2 { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string Zip { get; set; } = string.Empty;
    public uint AddressId { get; set; }
    public uint CustomerBankId { get; set; }
    public long CodNum { get; set; } = 9000;
    public uint StateId { get; set; }
    public uint CountryId { get; set; }
    public string BankTokenId { get; set; }
    /// <summary>
    /// Starts as an empty list, so custom field values can be added without a null check.
    /// </summary>
    public List<CustomFieldValueDataModel> CustomFields { get; set; } = new List<CustomFieldValueDataModel>();
}
