namespace Zenlaria.Shared.Api.Models.Loan
{
    public class LoanFundingResult
    {
        public LoanFundingResult()
        {

        }

        /// <summary>
        /// this value must be in a canonical format for the client 
        /// to look up in some static error messages
        /// </summary>
        public string ErrorMessage { get; set; } = string.Empty;

        /// <summary>
        /// Without a loan id, LoanId is left null and ErrorMessage is left empty.
        /// </summary>
        public LoanFundingResult(FundLoanResultStatus fundLoanResultStatus)
        {
            FundLoanResultStatus = fundLoanResultStatus;
            LoanId = null;
        }
        public LoanFundingResult(FundLoanResultStatus fundLoanResultStatus, uint? loanId)
        {
            FundLoanResultStatus = fundLoanResultStatus;
            LoanId = loanId;
        }

        public FundLoanResultStatus FundLoanResultStatus { get; set; }
        public uint? LoanId { get; set; }
    }
}
