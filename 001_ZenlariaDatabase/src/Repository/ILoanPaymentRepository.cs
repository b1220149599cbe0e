/*
 * Declares writes for partner payment batches and ACH schedule items. Creating a batch returns a
 * uint, and the batch item and ACH item methods each take a partnerPaymentBatchId.
 */
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Ach;
using Zenlaria.Lms.Api.Enumeration.Loan;

namespace Zenlaria.Database.Repository
{
	public interface ILoanPaymentRepository
	{
		uint CreatePartnerPaymentBatch(uint companyId, uint userId, uint partnerId, FundingMethod fundingMethod, uint totalNumber, decimal totalAmount, DateTime createdOn, PartnerPaymentBatchType batchType);
		void CreatePartnerPaymentBatchItems(uint companyId, uint partnerId, uint partnerPaymentBatchId, uint[] loanFundingQueueIds);
		/// <summary>
		/// Business dates, send date and effective entry date are DateOnly values, while the cutoff
		/// is a full UTC DateTime and the approval time is an optional DateTime.
		/// </summary>
		void CreateACHScheduleItem(
			  uint companyId
			, uint userId
			, uint storeId
			, uint partnerPaymentBatchId
			, AchType achType
			, DateOnly createdBusinessDate
			, DateOnly sendDateUTC
			, DateTime cutoffDateUTC
			, DateOnly effectiveEntryDate
			, string secCode
			, decimal amount
			, string transCode
			, string routingNumber
			, string accountNumber
			, string description
			, bool isApproved
			, uint approvedByUserId
			, DateTime? approvedOnUTC
			, DateOnly approvedBusDate
			, AchProviderType achProvider);
		/// <summary>
		/// Deletes by transaction header id and records the acting user and deletion notes.
		/// </summary>
		void DeleteACHScheduleByHdrId(uint companyId, uint userId, uint transactionHeaderId, string deletionNotes, bool predictiveACHOnly);	}
}
