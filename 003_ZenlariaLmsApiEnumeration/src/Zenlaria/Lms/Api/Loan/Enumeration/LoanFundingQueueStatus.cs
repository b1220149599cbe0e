namespace Zenlaria.Lms.Api.Loan.Enumeration
{
    /// <summary>
    /// The funding queue status of a loan, as raw status bits: each bit is one
    /// FundingQueueStatus.FundingQueueStatusId.
    /// </summary>
    [System.Flags]
    public enum LoanFundingQueueStatus : uint
    {
    }
}
