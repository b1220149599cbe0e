/*
 * Describes one filter on a custom field: a category, the field's id and a value that is a string,
 * a decimal or a DateTime. Each typed constructor fills only its own value property and leaves the
 * other two null, so the non-null one shows which kind of value was given.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Customer
{
    using Enumeration = global::Zenlaria.Lms.Api.Enumeration;

    public class CustomerSearchCustomFieldCriteria
    {
        /// <summary>
        /// With no arguments the filter targets the Customer category and field id 0, and all three
        /// value properties stay null.
        /// </summary>
        public CustomerSearchCustomFieldCriteria()
        {
            Category = Enumeration.CustomFieldCategory.Customer;
            CustomFieldId = 0;
        }

        /// <summary>
        /// Overload choice follows the argument's static type. An int literal such as 5 converts
        /// implicitly to decimal but not to string or DateTime, so it picks the decimal
        /// constructor, and a bare null can only bind to this string one.
        /// </summary>
        public CustomerSearchCustomFieldCriteria(Enumeration.CustomFieldCategory category, uint customerFieldId, string searchCriteria)
        {
            Category = category;
            CustomFieldId = customerFieldId;
            StringSearchCriteria = searchCriteria;
        }

        public CustomerSearchCustomFieldCriteria(Enumeration.CustomFieldCategory category, uint customerFieldId, decimal searchCriteria)
        {
            Category = category;
            CustomFieldId = customerFieldId;
            DecimalSearchCriteria = searchCriteria;
        }

        public CustomerSearchCustomFieldCriteria(Enumeration.CustomFieldCategory category, uint customerFieldId, DateTime searchCriteria)
        {
            Category = category;
            CustomFieldId = customerFieldId;
            DateTimeSearchCriteria = searchCriteria;
        }

        public Enumeration.CustomFieldCategory Category { get; set; }
        public uint CustomFieldId { get; set; }

        public string? StringSearchCriteria { get; set; }
        public decimal? DecimalSearchCriteria { get; set; }
        public DateTime? DateTimeSearchCriteria { get; set; }
    }
}
