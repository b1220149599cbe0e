using System;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers
{
    /// <summary>
    /// Payment made as part of a refinance. BankId is only read for checks and CardId only for
    /// debit cards; the unused one stays at its zero default.
    /// </summary>
    public class LoanRefinancePayment
    {
        /// <summary>
        /// Refinance's payment amount
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Refinance's proposed payment date
        /// </summary>
        public DateTime PaymentDate { get; set; }

        /// <summary>
        /// Refinance's payment method
        /// </summary>
        public PaymentMethod PaymentMethod { get; set; }

        /// <summary>
        /// Refinance's payment bank id if it is check
        /// </summary>
        public uint BankId { get; set; }

        /// <summary>
        /// Refinance's payment card id if it is debit card
        /// </summary>
        public uint CardId { get; set; }
    }
}
