/*
 * Pairs one LoanCard with a status string and an optional, nullable menu item list.
 */
using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Loan;

public class LoanItem
{
    public LoanCard Loan { get; set; }
    public List<MenuItem>? MenuItems { get; set; }
    public string Status { get; set; }
}
