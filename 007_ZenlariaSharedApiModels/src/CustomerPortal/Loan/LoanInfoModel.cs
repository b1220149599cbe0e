/*
 * Groups LoanCardModel cards in one list next to a single rule flag.
 */
using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Loan;

public class LoanInfoModel
{
    public bool IsAvailableCashRuleEnabled { get; set; }
    public List<LoanCardModel> LoanCards { get; set; }
}
