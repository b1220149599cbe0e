namespace Zenlaria.Shared.Api.Models.CustomerPortal.Offers
{
    /// <summary>
    /// Links a company's funding method to the name shown for it. FundingMethodId is an int, so it
    /// needs converting before it is compared with the uint and long ids used elsewhere.
    /// </summary>
    public class StoreLoanModelFundingMethods
    {
        /// <summary>
        /// Id corresponding to entry in store_loan_model_fundingmethods table
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Company ID / DB Client ID
        /// </summary>
        public uint CompanyId { get; set; }

        /// <summary>
        /// Funding method (could be ACH, Cards, Check, Reissue)
        /// </summary>
        public int FundingMethodId { get; set; }

        /// <summary>
        /// Full name of funding method to display to end user (Card, Cards, Debit Card, Credit Cards)
        /// Name has to be stored in resource files to be localized
        /// </summary>
        public string FundingMethodName { get; set; }
    }
}
