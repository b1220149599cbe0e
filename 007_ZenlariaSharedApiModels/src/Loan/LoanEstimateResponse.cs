/*
 * Result of a loan estimate: amount, fees, APR, payment count and amount, the first two due dates,
 * and draw fee and minimum draw settings. It also carries the payment and fee schedules.
 */
namespace Zenlaria.Shared.Api.Models.Loan
{
    public class LoanEstimateResponse
    {
        public uint LoanModelId { get; set; }

        public decimal Amount { get; set; }

        public decimal FeesAmount { get; set; }

        public decimal Apr { get; set; }

        public uint NumberOfPayments { get; set; }

        public decimal PaymentAmount { get; set; }

        public DateTime FirstDueDate { get; set; }

        public DateTime SecondDueDate { get; set; }

        public decimal DrawFeeFlat { get; set; }

        public decimal DrawFeePercent { get; set; }

        public bool IsPrePaidPrincipalSubtract { get; set; }

        /// <summary>
        /// A raw uint here, whereas Loan and StoreLoanModelInfo use the LoanClassType enum.
        /// </summary>
        public uint LoanClassType { get; set; }

        public decimal MinimumDrawAmount { get; set; }

        public bool PreventAutoPay { get; set; }

        public string PayFrequencyWording { get; set; } = string.Empty;

        /// <summary>
        /// Both schedules start as empty sequences, so a caller can enumerate them without a null
        /// check unless null is assigned.
        /// </summary>
        public IEnumerable<LoanValuesPaymentScheduleModel> PaymentSchedule { get; set; } = Enumerable.Empty<LoanValuesPaymentScheduleModel>();

        public IEnumerable<FeeItemLib> FeeSchedule { get; set; } = Enumerable.Empty<FeeItemLib>();
    }
}
