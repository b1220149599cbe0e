using System.Collections.Generic;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    /// <summary>
    /// Call log entries for a customer and the loans linked to them.
    /// </summary>
    public interface ICustomerCallLogRepository
    {
        /// <summary>
        /// Retrieves a call log entry by identifier.
        /// </summary>
        /// <param name="companyId">The company identifier.</param>
        /// <param name="customerCallLogId">The customer call log identifier.</param>
        /// <returns>
        ///   <c>null</c> if no record can be found for the identifier.
        ///   <para>
        ///     Otherwise a  <see cref="CustomerCallLog" /> object is returned with populated data. Collections may be
        ///     empty.
        ///   </para>
        /// </returns>
        CustomerCallLog Get(uint companyId, uint customerCallLogId);

        /// <summary>
        /// Retrieves all call log entries.
        /// </summary>
        /// <param name="companyId">The company identifier.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <returns>
        ///   <c>null</c> if no records can be found.
        ///   <para>
        ///     Otherwise a <see cref="System.Collections.Generic.List{CustomerCallLog}" /> object is returned with
        ///     populated data. Collections may be empty.
        ///   </para>
        /// </returns>
        List<CustomerCallLog> GetAll(uint companyId, uint customerId);

        /// <summary>
        /// Returns the id of the stored entry.
        /// </summary>
        uint Put(CustomerCallLog model);

        void AddLoanInformation(IEnumerable<CustomerCallLogLoan> loanInfo);
    }
}
