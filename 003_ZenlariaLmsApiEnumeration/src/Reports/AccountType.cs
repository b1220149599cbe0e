/*
 * Report account categories with display labels, numbered 0 to 5. Member names are lowercase, so
 * ToString gives "closedBalance" while the label reads "Closed Balance".
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Reports;


public enum AccountType
{
    [Description("Revolving")]
    revolving,

    [Description("Installment")]
    installment,

    [Description("Mortgage")]
    mortgage,

    [Description("Open")]
    open,

    [Description("Closed Balance")]
    closedBalance,

    [Description("Total")]
    total
  
}
