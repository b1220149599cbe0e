/*
 * Declares reads and writes around a loan's transaction header, keyed mostly by transHeaderId.
 * These cover the header's related rows, such as advance, title, check, items, schedule, draws,
 * fees and autopay. The interface also handles the company's disbursement queue and its additional
 * balance types.
 */
using Zenlaria.Shared.Api.Models.Loan;

namespace Zenlaria.Database.Repository
{
	// Inside the namespace, so the table models win over the API models of the same name.
	using Zenlaria.Database.Model;
	using Zenlaria.Database.Model.DerivedModels;
	/// <summary>
	/// Most methods take a transHeaderId, and the queue and balance-type methods are scoped by
	/// companyId.
	/// </summary>
	public interface ILoanRepository
	{
		TransactionHeader Get(uint transHeaderId);
		uint GetPreviousLoanId(uint companyId, uint customerId);
		LoanListItem[] GetListForCustomer(uint companyId, uint customerId, bool includeInactive);
		List<BorrowerInfo> GetBorrowersFromTransHdrId(uint transHdrId);
		TransactionAdvance GetTransactionAdvance(uint transHeaderId);
		TransactionTitle GetTransactionTitle(uint transHeaderId);
		TransactionCheck GetTransactionCheck(uint transHeaderId);
		TransactionItem[] GetTransactionItems(uint transHeaderId);
		string GetPublicLoanId(uint transHeaderId);
		LoanAutopay GetActiveLoanAutopay(uint transHeaderId);
		Store GetStore(uint storeId);
		LoanPaymentSchedule[] GetPaymentSchedule(uint transHeaderId);
		LoanDraw[] GetLoanDraws(uint transHeaderId);
		LoanFee[] GetLoanFees(uint transHeaderId);
		LoanFeeLog[] GetLoanFeeOverrideLogs(uint transHeaderId);
		DisbursementQueueItem[] GetDisbusementQueue(uint companyId);
		/// <summary>
		/// This overload narrows the queue to the given funding queue ids, the same kind of ids
		/// CompleteDisbursementQueueItems takes.
		/// </summary>
		DisbursementQueueItem[] GetDisbusementQueue(uint companyId, uint[] loanFundingQueueIds);
		void CompleteDisbursementQueueItems(uint companyId, uint userId, DateTime completedOn, uint[] loanFundingQueueIds);
		/// <summary>
		/// Takes a whole TransactionHeader, the same type Get returns.
		/// </summary>
		void Save(TransactionHeader loanHeader);
		void AddAdditionalBalanceType(AdditionalBalanceType additionalBalanceType);
		void DeleteAdditionalBalanceType(uint companyId, uint recordId);
		/// <summary>
		/// Takes int ids, unlike the uint ids used by the other methods here.
		/// </summary>
		decimal GetCAforALoan(int companyId, int hdrId);
		IEnumerable<AdditionalBalanceType> GetAdditionalBalanceTypes(uint companyId);
		uint GetFundingQueueStatusByLoanId(uint hdrId);
	}
}
