namespace Zenlaria.Shared.Api.Models.Loan
{
    /// <summary>
    /// Represents an item that is applied to a <see cref="Loan"/> and should
    /// usually show up in the payment schedule.
    /// </summary>
    [Serializable]
    public class LoanFeeItem
    {
        /// <summary>
        /// The amounts are all nullable, and a fee usually sets one of dollar, APR or percentage.
        /// </summary>
        public uint LoanFeeId { get; set; }
        public string FeeName { get; set; } = string.Empty;
        public DateOnly EffectiveDate { get; set; }
        public decimal? DollarAmount { get; set; }
        public decimal? APRRate { get; set; }
        public decimal? PercentageRate { get; set; }
    }
}
