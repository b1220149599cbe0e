/*
 * Declares spouse records for a customer, and none of the methods takes a company id.
 * AddCustomerSpouseRecord also stores a workflow id and returns a uint.
 */
using System.Collections.Generic;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface ICustomerSpouseRepository
    {
        uint AddCustomerSpouseRecord(uint customerId, string firstName, string lastName, string address, string city, uint stateId, string postalCode, uint workflowId);
        void DisableSpouseRecords(uint customerId);
        CustomerSpouse GetCustomerSpouseByCustomerId(uint customerId);
        IEnumerable<CustomerSpouse> GetAllCustomerSpouses(uint customerId);
    }
}
