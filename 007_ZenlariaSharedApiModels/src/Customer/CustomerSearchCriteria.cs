/*
 * Collects optional filters for a customer search, paging values and a list of custom-field
 * filters. A null or blank value means that filter is not used. IsEmpty tells whether any filter
 * at all has been given, and Clone lets one set of criteria be varied without changing the
 * caller's copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenlaria.Shared.Api.Models.Customer
{
    public class CustomerSearchCriteria
    {
        public uint? StateId { get; set; }
        public string Name { get; set; }
        public string CaseNumber { get; set; }
        public string PhoneNumber { get; set; }
        public string EmployerName { get; set; }
        public string CustomerId { get; set; }
        public string ReferralId { get; set; }
        public string PublicLoanId { get; set; }
        public string BankruptcyCaseNumber { get; set; }

        public DateTime? DateOfBirth { get; set; }
        public string VeritecId { get; set; }
        public string EmailAddress { get; set; }
        public uint? CustomerStatusId { get; set; }
        public string VIN { get; set; }
        public string PreviousSystemCustomerId { get; set; }
        public string PreviousSystemLoanId { get; set; }

        /// <summary>
        /// Skip and Take are plain ints with no range check here, and both default to 0.
        /// </summary>
        public int Skip { get; set; }
        public int Take { get; set; }

        public bool GetAllResults { get; set; }
        public List<CustomerSearchCustomFieldCriteria> CustomFieldSearchCriteria { get; set; } = new List<CustomerSearchCustomFieldCriteria>();

        public CustomerSearchCriteria Clone()
        {
            // MemberwiseClone alone would leave both objects pointing at one list, so the ToList
            // below gives the clone its own list. The CustomerSearchCustomFieldCriteria items
            // inside are still shared, so editing an item through the clone changes it in the
            // original too. A null list makes ToList throw ArgumentNullException.
            var ret = (CustomerSearchCriteria)MemberwiseClone();

            // Clone the custom fields
            ret.CustomFieldSearchCriteria = CustomFieldSearchCriteria.ToList();

            return ret;
        }

        /// <summary>
        /// Returns true only when every filter is unset: StateId, DateOfBirth and CustomerStatusId
        /// null, each string null, empty or whitespace, and no custom-field entries. Skip, Take and
        /// GetAllResults are ignored, so Name = "  " with Take = 50 still returns true. Any is
        /// called on the list, so it must not be null.
        /// </summary>
        public bool IsEmpty()
        {
            return StateId == null
                && string.IsNullOrWhiteSpace(Name)
                && string.IsNullOrWhiteSpace(CaseNumber)
                && string.IsNullOrWhiteSpace(PhoneNumber)
                && string.IsNullOrWhiteSpace(EmployerName)
                && string.IsNullOrWhiteSpace(CustomerId)
                && string.IsNullOrWhiteSpace(ReferralId)
                && string.IsNullOrWhiteSpace(PublicLoanId)
                && string.IsNullOrWhiteSpace(BankruptcyCaseNumber)
                && DateOfBirth == null
                && string.IsNullOrWhiteSpace(VeritecId)
                && string.IsNullOrWhiteSpace(EmailAddress)
                && CustomerStatusId == null
                && string.IsNullOrWhiteSpace(VIN)
                && string.IsNullOrWhiteSpace(PreviousSystemCustomerId)
                && string.IsNullOrWhiteSpace(PreviousSystemLoanId)
                && CustomFieldSearchCriteria.Any() == false;
        }
    }
}
