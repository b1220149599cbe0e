/*
 * Holds a spouse record linked to a customer, a state and a workflow, with an optional LoanId.
 * Name, address, city and postal code start as empty strings, while StateAbbreviation starts null
 * because it has no initializer.
 */
namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerSpouse
    {
        public uint CustomerSpouseId { get; set; }
        public uint CustomerId { get; set; }
        public uint StateId { get; set; }
        public uint WorkflowId { get; set; }
        public bool IsActive { get; set; }
        public string StateAbbreviation { get; set; }
        public uint? LoanId { get; set; }
        public string FirstName { get; set; } = string.Empty;
        public string LastName { get; set; } = string.Empty;
        
        public string Address { get; set; } = string.Empty;
        
        public string City { get; set; } = string.Empty;
        
        public string PostalCode { get; set; } = string.Empty;
    }
}
