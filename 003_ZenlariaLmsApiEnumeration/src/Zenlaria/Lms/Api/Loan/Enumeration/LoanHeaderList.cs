/*
 * Loan header fields numbered from LoanId at 0 to LoanCreditAvailable at 4, each tagged with a
 * Description key string.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Loan.Enumeration
{
    public enum LoanHeaderList
    {
        [Description("loaninformation_loandid")]
        LoanId = 0,

        [Description("loaninformation_autopay")]
        IsAutopay,

        /// <summary>
        /// LoanAmount's Description key names a requested amount.
        /// </summary>
        [Description("loaninformation_requestedamount")]
        LoanAmount,

        [Description("loaninformation_availablecash")]
        LoanCashAvailable,

        [Description("loaninformation_availablecredit")]
        LoanCreditAvailable
    }
}
