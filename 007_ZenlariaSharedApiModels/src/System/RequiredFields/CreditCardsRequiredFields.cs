/*
 * Holds one required flag per credit card input. Every flag starts false.
 */
namespace Zenlaria.Shared.Api.Models.System.RequiredFields
{
    public class CreditCardsRequiredFields
    {
        /// <summary>
        /// This flag is separate from the card detail flags below, such as number, holder name and
        /// expiry.
        /// </summary>
        public bool IsExistingCardRequired { get; set; }
        /// <summary>
        /// Expiry month and year are flagged separately.
        /// </summary>
        public bool IsExpireMonthRequired { get; set; }
        public bool IsExpireYearRequired { get; set; }
        public bool IsProductTypeRequired { get; set; }
        public bool IsStatusRequired { get; set; }
        public bool IsCardTypeRequired { get; set; }
        public bool IsCardHolderNameRequired { get; set; }
        public bool IsCardIDRequired { get; set; }
        public bool IsCardNumberRequired { get; set; }
        public bool IsCCVNumberRequired { get; set; }
        public bool IsSerialNumberRequired { get; set; }
    }
}
