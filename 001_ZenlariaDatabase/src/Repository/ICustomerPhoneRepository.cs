using System.Collections.Generic;
using System.Threading;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    /// <summary>
    /// Customer phone numbers.
    /// </summary>
    public interface ICustomerPhoneRepository
    {
        CustomerPhone Get(uint companyId, uint customerPhoneId);
        CustomerPhone GetPrimaryPhone(uint companyId, uint customerId);
        CustomerPhone[] GetByCustomerId(uint companyId, uint customerId);
        /// <summary>
        /// Fetches phones for many customers in one call.
        /// </summary>
        CustomerPhone[] GetByCustomerIds(uint companyId, IEnumerable<uint> customerIds);
        uint Save(uint? userId, CustomerPhone customerPhone);
        /// <summary>
        /// The token allows the caller to cancel the lookup by number.
        /// </summary>
        Customer[] GetCustomersByPhoneNumber(uint companyId, uint userId, string phoneNumber, CancellationToken cancellation);
        /// <summary>
        /// A null type id is allowed in the match.
        /// </summary>
        CustomerPhone GetByNumberAndType(uint companyId, uint customerId, uint? typeId, string number);
        /// <summary>
        /// This method will pull out the new phone record of the customer to whom phonenumber belongs.
        /// </summary>
        /// <param name="companyId"> Owne company ID of the customer</param>
        /// <param name="phoneNumber">the phone number like 1234567890</param>
        PhoneDetail[] GetPhoneDetailByPhoneNumber(uint companyId, uint userId, string phoneNumber);

        /// <summary>
        /// The user id may be null, as in Save.
        /// </summary>
        uint Delete(uint? userId, CustomerPhone customerPhone);

    }
}
