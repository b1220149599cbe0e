/*
 * Numbers the columns of a customer table 0 to 6 in order; each Description holds a key string
 * rather than text shown directly.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Customer
{
    public enum CustomerHeaderList : int
    {
        /// <summary>
        /// This key has a workflow_queue_filter prefix, while every other column here uses
        /// customer_info_.
        /// </summary>
        [Description("workflow_queue_filter_customername")]
        CustomerName = 0,
        [Description("customer_info_ssn")]
        SSN = 1,
        [Description("customer_info_date_of_birth")]
        DateOfBirth = 2,
        [Description("customer_info_email_address")]
        EmailAddress = 3,
        [Description("customer_info_primary_phone_no")]
        PrimaryPhoneNumber = 4,
        [Description("customer_info_primary_bank_act")]
        BankAct = 5,
        /// <summary>
        /// The key names active cards even though the member is CardName.
        /// </summary>
        [Description("customer_info_active_cards")]
        CardName = 6
    }
}
