/*
 * One row of a computed payment schedule. It holds the payment number, start and due dates, day
 * count, balance, payment split into principal and fee, payoff, paid date and any errors.
 */
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Shared.Api.Models.Loan
{
    [ExcludeFromCodeCoverage]
    public class LoanValuesPaymentScheduleModel
    {
        public uint PmtId { get; set; }

        public uint PmtNumber { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? DueDate { get; set; }

        public uint Days { get; set; }

        public decimal Balance { get; set; }

        public decimal Payment { get; set; }

        public decimal Prin { get; set; }

        public decimal Fee { get; set; }

        public decimal Payoff { get; set; }

        public DateTime? PaidDate { get; set; }

        /// <summary>
        /// Nullable with no default, so a row without errors may hold null rather than an empty
        /// list.
        /// </summary>
        public IEnumerable<string>? Errors { get; set; }
    }
}
