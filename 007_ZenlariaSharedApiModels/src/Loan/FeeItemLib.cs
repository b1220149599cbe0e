/*
 * One fee line in a loan estimate's fee schedule. It holds the fee's dollar, percentage and APR
 * inputs, the calculated amount, a selection flag, the fee type and a list of validation errors.
 */
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Shared.Api.Models.Loan
{
    [ExcludeFromCodeCoverage]
    public class FeeItemLib
    {
        public int FeeId { get; set; }

        public bool IsSelected { get; set; }

        public string FeeName { get; set; } = string.Empty;

        public decimal FeeDollar { get; set; }

        public decimal FeePercentage { get; set; }

        public decimal FeeAPR { get; set; }

        public decimal CalculatedAmount { get; set; }

        /// <summary>
        /// Held as a string rather than a date type; it starts empty.
        /// </summary>
        public string EffectiveDate { get; set; } = string.Empty;

        public FeeType LoanFeeType { get; set; }

        public List<string> Errors { get; set; } = new List<string>();
    }
}
