using System;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Loan;


namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers
{
    /// <summary>
    /// Payment Types Response
    /// </summary>
    public class PaymentTypeResponse
    {
        /// <summary>
        /// Payment ID
        /// </summary>
        public long PaymentId { get; set; }

        /// <summary>
        /// Loan Model ID
        /// </summary>
        public long LoanModelId { get; set; }

        /// <summary>
        /// Payment Type
        /// </summary>
        public PaymentType PaymentType { get; set; }

        /// <summary>
        /// Payment Name
        /// </summary>
        public string PaymentName { get; set; }

        /// <summary>
        /// Payment Account Number
        /// </summary>
        public string PaymentAccountNumber { get; set; }

        /// <summary>
        /// Payment Expiration Date
        /// </summary>
        public DateTime? PaymentExpirationDate { get; set; }

        /// <summary>
        /// Card Type
        /// </summary>
        public CardType? CardType { get; set; }

        /// <summary>
        /// Bank Account Type
        /// </summary>
        public uint? BankAccountType { get; set; }

        /// <summary>
        /// Is expired
        /// </summary>
        public bool IsExpired { get; set; }

        /// <summary>
        /// Variable Convenience Fee
        /// </summary>
        public decimal ConvenienceFee { get; set; }


        /// <summary>
        /// Same log text as PaymentTypeModel.ToString: just PaymentId and PaymentType.
        /// PaymentAccountNumber, the expiration date and the fee are left out, so logging this
        /// object does not expose account data.
        /// </summary>
        public override string ToString()
        {
            // The mixed separators, ":" after the id and "|" after the type name, are the fixed
            // output form; anything that parses these log lines depends on them.
            return $"{nameof(PaymentId)}:{PaymentId} | {nameof(PaymentType)}|{PaymentType.ToString()}";
        }
    }
}
