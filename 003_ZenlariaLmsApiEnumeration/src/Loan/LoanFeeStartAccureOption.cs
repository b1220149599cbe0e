/*
 * Says when a fee starts to accrue. AtOrigination is 0, so default(LoanFeeStartAccureOption) is
 * AtOrigination.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Loan;
public enum LoanFeeStartAccureOption {
    [Description("At Origination")]
    AtOrigination = 0,
    [Description("At Maturity")]
    AtMaturity = 1,
    [Description("At Interest Bearing Conversion")]
    AtInterestBearingConversion = 2
}
