using System;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers
{
    /// <summary>
    /// Funding option shown when applying for a loan. FundingType says which kind it is, and
    /// CardType and FundingExpirationDate only matter for cards. FundingId and LoanId are long
    /// here, while request models carry uint ids, so values need converting between the two.
    /// </summary>
    public class FundingMethod
    {
        /// <summary>
        /// Customer funding ID
        /// </summary>
        public long FundingId { get; set; }

        /// <summary>
        /// Loan ID
        /// </summary>
        public long LoanId { get; set; }

        /// <summary>
        /// Funding Type
        /// </summary>
        public FundingType FundingType { get; set; }

        /// <summary>
        /// Funding Name
        /// </summary>
        public string FundingName { get; set; }

        /// <summary>
        /// Funding Account Number
        /// </summary>
        public string FundingAccountNumber { get; set; }

        /// <summary>
        /// Funding Expiration Date
        /// </summary>
        public DateTime? FundingExpirationDate { get; set; }

        /// <summary>
        /// Card Type
        /// </summary>
        public CardType? CardType { get; set; }

        /// <summary>
        /// Defer ESign
        /// </summary>
        public bool DeferESign { get; set; }

        /// <summary>
        ///  Is Expired?
        /// </summary>
        public bool IsExpired { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        public uint Status { get; set; }

        /// <summary>
        /// Require Enroll Automatic Payment
        /// </summary>
        public bool RequireEnrollAutomaticPayments { get; set; }
    }
}
