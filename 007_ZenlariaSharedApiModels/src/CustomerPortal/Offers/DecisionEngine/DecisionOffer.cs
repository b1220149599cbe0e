/*
 * One entry in a DecisionResult's Offers array, with amount, product code, display name and flags;
 * its nullable LoanClassType may be left unset.
 */
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers.DecisionEngine;

public class DecisionOffer
{
    public uint LoanModelId { get; set; }
    public string? DecisionProductCode { get; set; }
    public decimal Amount { get; set; }
    public bool IsCounterOffer { get; set; }
    public bool IsSingleOffer { get; set; }
    public LoanClassType? LoanClassType { get; set; }
    public bool IsEnrollAutoPayments { get; set; }
    public string DisplayName { get; set; }
}
