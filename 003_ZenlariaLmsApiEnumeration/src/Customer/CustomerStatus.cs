/*
 * Lists customer account states, each with a customer_status_ key string in its Description
 * attribute rather than display text.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Customer
{
	/// <summary>
	/// Backed by uint with values 1 to 20 and no zero member, so an unset field of this type holds
	/// a value that is none of these statuses.
	/// </summary>
	public enum CustomerStatus : uint
	{
        [Description("customer_status_good")]
		Good = 1,
		[Description("customer_status_bankrupt")]
		Bankrupt = 2,
		[Description("customer_status_on_hold")]
		OnHold = 3,
		[Description("customer_status_declined")]
		Declined = 4,
		[Description("customer_status_legal")]
		Legal = 5,
		[Description("customer_status_inactive")]
		Inactive = 6,
		[Description("customer_status_deceased")]
		Deceased = 7,
		[Description("customer_status_pending_activation")]
		PendingActivation = 8,
		[Description("customer_status_not_licensed")]
		NotLicensed = 9,
		[Description("customer_status_done_borrowing")]
		DoneBorrowing = 10,
		[Description("customer_status_home_office_collections")]
		HomeOfficeCollections = 11,
		[Description("customer_status_payment_plan")]
		PaymentPlan = 12,
		[Description("customer_status_debt_consolidation")]
		DebtConsolidation = 13,
		[Description("customer_status_merged")]
		Merged = 14,
		[Description("customer_status_sold")]
		Sold = 15,
		[Description("customer_status_active_military")]
		ActiveMilitary = 16,
		[Description("customer_status_data_verify")]
		DataVerify = 17,
		[Description("customer_status_prospect")]
		Prospect = 18,
		// Checked by the customer's vehicle and appointment sections, no other name here.
		[Description("customer_status_delinquent")]
		Delinquent = 19,
		/// <summary>
		/// ARCHIVED keeps its all-capitals name and is the highest value; every number from 1 to 20
		/// is taken, so a new status needs 21 or above.
		/// </summary>
		[Description("customer_status_archived")]
		ARCHIVED = 20
	}
}
