/*
 * Holds one required flag per general customer input, covering personal, business and bankruptcy
 * details. Every flag defaults to false, so nothing is required until set.
 */
namespace Zenlaria.Shared.Api.Models.System.RequiredFields
{
    public class GeneralInformationRequiredFields
    {
        public bool IsHeardAboutReasonRequired { get; set; }
        public bool IsStatusRequired { get; set; }
        public bool IsStoreRequired { get; set; }
        public bool IsSuffixRequired { get; set; }
        public bool IsBankruptcyDateRequired { get; set; }
        public bool IsBirthDateRequired { get; set; }
        public bool IsBusinessCHKPreferredRateRequired { get; set; }
        public bool IsBusinessDescriptionRequired { get; set; }
        public bool IsBusinessEINRequired { get; set; }
        public bool IsBusinessNameRequired { get; set; }
        public bool IsCaseNumberRequired { get; set; }
        public bool IsDBARequired { get; set; }
        public bool IsEmailAddressRequired { get; set; }
        public bool IsFirstNameRequired { get; set; }
        public bool IsLastNameRequired { get; set; }
        /// <summary>
        /// Maximum advance and maximum title loan amounts have separate flags.
        /// </summary>
        public bool IsMaxAdvanceLoanAmountRequired { get; set; }
        public bool IsMaxTitleLoanAmountRequired { get; set; }
        public bool IsMiddleNameRequired { get; set; }
        public bool IsReferralIdRequired { get; set; }
        /// <summary>
        /// The SSN and its confirmation entry are flagged separately, so either can be required
        /// without the other.
        /// </summary>
        public bool IsSSNRequired { get; set; }
        public bool IsConfirmSSNRequired { get; set; }
        public bool IsTypeofBusinessRequired { get; set; }
    }
}
