using Zenlaria.Lms.Api.Loan.Enumeration;

namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Holds the signer information of a loan signing 
    /// </summary>
    public class LoanSigningSignerInfo
    {
        /// <summary>
        /// Defines the current loan funding queue status.
        /// </summary>
        public LoanFundingQueueStatus FundingQueueStatus { get; set; }

        /// <summary>
        /// The list of <see cref="LoanSigningSigner"/> for a loan signing.
        /// </summary>
        public List<LoanSigningSigner> LoanSigningSigners { get; set; } = new List<LoanSigningSigner>();
    }
}
