/*
 * Declares reads for store loan models, loan classes and ancillary products with their fees and
 * offer details. The fee and configuration reads take both a loan model id and a loan amount.
 * Reads that return product or offer text also take a LanguageType.
 */
using Zenlaria.Database.Model;
using Zenlaria.Database.Model.AncillaryProducts;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Database.Repository
{
	public interface ILoanModelRepository
	{
		StoreLoanModel Get(uint storeLoanModelId);
		/// <summary>
		/// Maps a loan within a company to its loan model id, the kind of id the ancillary fee and
		/// configuration reads take.
		/// </summary>
		uint GetLoanModelIdByLoanId(uint companyId, uint loanId);
		SysLoanClass GetClass(uint sysLoanClassId);
		AncillaryProduct GetAncillaryProduct(uint companyId, uint productId, LanguageType languageType);
		AncillaryProductFee[] GetFeesForAncillaryProduct(uint companyId, uint productId, uint loanModelId, decimal loanAmount);
		AncillaryProduct[] GetAncillaryProductsConfigurations(uint companyId, uint loanModelId, decimal loanAmount);
		AncillaryProductOfferDetails GetAncillaryProductsOfferDetails(uint companyId, LanguageType languageType);
	}
}
