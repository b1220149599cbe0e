/*
 * Summary row for a loan list: header id, customer, public loan id, balance, status, loan model
 * name and an optional borrower list.
 */
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Extensions;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Shared.Api.Models.Loan
{
    public class LoanListItem
    {
        /// <summary>
        /// ID in TransHdr (SP_LMS)
        /// </summary>
        public uint TransHdrId { get; set; }

        public uint CustomerId { get; set; }

        public string? PublicLoanId { get; set; }

        public decimal? Balance { get; set; }

        public LoanStatus LoanStatus { get; set; }

        /// <summary>
        /// Computed from LoanStatus through GetDescription on every read. It has no setter, so it
        /// is output only and follows any change to LoanStatus.
        /// </summary>
        public string LoanStatusName
        {
            get
            {
                return LoanStatus.GetDescription();
            }
        }

        public string LoanModelName { get; set; } = string.Empty;

        public List<BorrowerInfo>? Borrowers { get; set; }
    }
}
