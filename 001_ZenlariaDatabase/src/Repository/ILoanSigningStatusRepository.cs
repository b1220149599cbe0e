/*
 * Declares lookups and updates of loan signing statuses. Statuses are found by transaction header,
 * by header and item, by e-sign Guid, or across a customer's loans with an originationOnly switch.
 */
using Zenlaria.Database.Model;
using System;
using System.Collections.Generic;

namespace Zenlaria.Database.Repository
{
	public interface ILoanSigningStatusRepository
	{
		LoanSigningStatus[] Get(uint transHeaderId);
		LoanSigningStatus Get(uint transHeaderId, uint transItemId);
		LoanSigningStatus Get(Guid esignGuid);
		LoanSigningStatus GetPrevious(Guid previouesignGuidsEsignGuid);
		/// <summary>
		/// Returns a LoanSigningStatus rather than void.
		/// </summary>
		LoanSigningStatus Update(LoanSigningStatus model);
		LoanSigningStatus[] GetAllStatusesForCustomer(uint customerId, bool originationOnly);
		LoanSigningStatus[] GetAllForCustomer(uint customerId, bool originationOnly);
		LoanSigningStatus GetForOrigination(uint transHeaderId);
		List<LoanSigningSigner> GetLoanSignerList(uint transHeaderId);
	}
}
