/*
 * State carried through an offers flow. It records whether offers are shown and approved,
 * refinance details for an existing loan, and the available loan models with amount choices and
 * ranges. It also holds the customer's picks (loan model, funding method, amount), decision
 * offers, loan values, an ancillary product offer and funding method fees.
 */
using Zenlaria.Shared.Api.Models.CustomerPortal.Loan;
using Zenlaria.Shared.Api.Models.CustomerPortal.Offers;
using Zenlaria.Shared.Api.Models.CustomerPortal.Offers.DecisionEngine;
using Zenlaria.Shared.Api.Models.LoanModel.AncillaryProducts;

namespace Zenlaria.Shared.Api.Models.Loan
{
    public class OffersData
    {
        public bool PresentOffers { get; set; }

        public bool SasResult { get; set; }

        public uint? RefinanceLoanId { get; set; }

        public LoanCard? RefinanceLoanDetails { get; set; }

        /// <summary>
        /// RefinancePayment and OldLoanPayoff are plain decimals, so they read zero when not set,
        /// unlike the nullable refinance id and details above.
        /// </summary>
        public decimal RefinancePayment { get; set; }

        public decimal OldLoanPayoff { get; set; }

        public List<AvailableLoanModel>? AvailableLoanModels { get; set; }

        public bool DecisionApproved { get; set; }

        public bool NoOffers { get; set; }

        // Submit
        public AvailableLoanModel? SelectedLoanModel { get; set; }

        /// <summary>
        /// Uses the unqualified FundingMethod name, whereas the FundingMethod property below names
        /// CustomerPortal.FundingMethod explicitly.
        /// </summary>
        public FundingMethod SelectedFundingMethod { get; set; }

        public decimal? LoanAmount { get; set; }

        public decimal? CashToCustomer { get; set; }

        public List<decimal>? Amounts { get; set; }

        public List<MinMaxRange>? Ranges { get; set; }

        /// <summary>
        /// MinAmount and MaxAmount are nullable, so they can be absent alongside or instead of the
        /// Amounts and Ranges lists.
        /// </summary>
        public decimal? MinAmount { get; set; }

        public decimal? MaxAmount { get; set; }

        public bool? IsAddCardDisabled { get; set; }

        public List<FundingMethod>? FundingMethodsList { get; set; }

        public CustomerPortal.FundingMethod FundingMethod { get; set; }

        public DecisionOffer[]? Offers { get; set; }

        public LoanValues? LoanValues { get; set; }

        public bool PreventAutoPay { get; set; }

        public AncillaryProductsOfferResponse? AncillaryProductOffer { get; set; }

        public bool HasLoadedDetails { get; set; }
        public List<FundingMethodFeeModel>? Fees { get; set; }
    }
}
