/*
 * Holds one flag per bank account input telling whether it must be filled. All flags start false,
 * so an unconfigured instance requires nothing.
 */
namespace Zenlaria.Shared.Api.Models.System.RequiredFields
{
    public class BankAccountRequiredFields
    {
        public bool IsCountryRequired { get; set; }
        public bool IsStatusRequired { get; set; }
        public bool IsTypeRequired { get; set; }
        public bool IsDirectDepositRequired { get; set; }
        /// <summary>
        /// This flag is separate from IsBankNameRequired, so the dropdown choice and the typed bank
        /// name can be required independently.
        /// </summary>
        public bool IsBankNameInDropdownRequired { get; set; }
        public bool IsBankStateRequired { get; set; }
        public bool IsBankVerifiedRequired { get; set; }
        public bool IsAccountOpenDateRequired { get; set; }
        public bool IsLastStatementRequired { get; set; }
        public bool IsAccountNumberRequired { get; set; }
        public bool IsBankAddressRequired { get; set; }
        /// <summary>
        /// The second address line has its own flag, separate from the first.
        /// </summary>
        public bool IsBankAddress2Required { get; set; }
        public bool IsBankCityRequired { get; set; }
        public bool IsBankNameRequired { get; set; }
        public bool IsBankPhoneRequired { get; set; }
        public bool IsBankZipCodeRequired { get; set; }
        /// <summary>
        /// The four statement amounts, from beginning balance through ending balance, are each
        /// flagged on their own.
        /// </summary>
        public bool IsBeginningBalanceAmountRequired { get; set; }
        public bool IsDepositsOrCreditsAmountRequired { get; set; }
        public bool IsWithdrawalsOrDebitsAmountRequired { get; set; }
        public bool IsEndingBalanceAmountRequired { get; set; }
        public bool IsNumberOfNSFsRequired { get; set; }
        public bool IsRoutingNumberRequired { get; set; }
    }
}
