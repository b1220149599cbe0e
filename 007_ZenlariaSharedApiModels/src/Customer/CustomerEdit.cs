using System;
using System.Collections.Generic;
using Zenlaria.Shared.Api.Models.System.CustomFields;

namespace Zenlaria.Shared.Api.Models.Customer
{
    /// <summary>
    /// Customer Edit
    /// </summary>
    public class CustomerEdit
    {
        /// <summary>
        /// Unique ID for the Customer being edited
        /// </summary>
        public uint Id { get; set; }

        /// <summary>
        /// Unique ID for a Customers Company
        /// </summary>
        public uint CompanyId { get; set; }

        /// <summary>
        /// This is the ID Type for the Customer
        /// </summary>
        public uint? CustomerType { get; set; }

        /// <summary>
        /// Customers Type of Business
        /// </summary>
        public string TypeOfBusiness { get; set; }

        /// <summary>
        /// Number for specific Customer
        /// </summary>
        public string CaseNum { get; set; }

        /// <summary>
        /// Customers First name
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Customers Middle Name
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// Customers Last Name
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Customers Suffix Names
        /// </summary>
        public string Suffix { get; set; }

        /// <summary>
        /// Customers Business Description
        /// </summary>
        public string BusinessDescription { get; set; }

        /// <summary>
        /// Corparate Name if existing
        /// </summary>
        public string Dba { get; set; }

        /// <summary>
        /// SSM Number
        /// </summary>
        public string Ssn { get; set; }

        /// <summary>
        /// Indictes whether or not canada SIN is enabled
        /// </summary>
        public bool IsSin { get; set; }

        /// <summary>
        /// Indictes whether or not canada ID value type is enabled
        /// </summary>
        public bool IsCanadianIDEnabled { get; set; }

        /// <summary>
        /// Collection value representing customer natinal id type name.
        /// </summary>
        public uint? NinTypeId { get; set; }

        /// <summary>
        /// Confirm customer SSN identifier
        /// </summary>
        public string ConfirmSsn { get; set; }

        /// <summary>
        /// Customers EIN Number
        /// </summary>
        public string Ein { get; set; }

        /// <summary>
        /// Confirm customers EIN Number
        /// </summary>
        public string ConfirmEin { get; set; }

        /// <summary>
        /// Customers Birthdate
        /// </summary>
        public DateTime? BirthDate { get; set; }

        /// <summary>
        /// Customers Martitial Status
        /// </summary>
        public uint? MaritalStatus { get; set; }

        /// <summary>
        /// Language indicator for Customer
        /// </summary>
        public uint? Language { get; set; }

        /// <summary>
        /// Maximum Advance Loan Ammount
        /// </summary>
        public decimal? MaxAdvLoanAmount { get; set; }

        /// <summary>
        /// Maximum Title Loan Ammount
        /// </summary>
        public decimal? MaxTtlLoanAmount { get; set; }

        /// <summary>
        /// Maximum Line of Credit Loan Ammount
        /// </summary>
        public decimal? MaxLocLoanAmount { get; set; }

        /// <summary>
        /// Maximum Installment Loan Ammount
        /// </summary>
        public decimal? MaxIntLoanAmount { get; set; }

        /// <summary>
        /// Email Address for Customer
        /// </summary>
        public string EmailAddress { get; set; }

        /// <summary>
        /// Username for Websites
        /// </summary>
        public string ExistingOnlineUsername { get; set; }

        /// <summary>
        /// Set beside ExistingOnlineUsername, so the value already on file and the newly entered
        /// one can both be sent.
        /// </summary>
        public string OnlineUsername { get; set; }

        /// <summary>
        /// Iris color for Customer
        /// </summary>
        public uint? EyeColor { get; set; }

        /// <summary>
        /// Customers Race
        /// </summary>
        public uint? Race { get; set; }

        /// <summary>
        /// Customers Weight
        /// </summary>
        public string Weight { get; set; }

        /// <summary>
        /// Customers Height
        /// </summary>
        public string Height { get; set; }

        /// <summary>
        /// Gender of Customer
        /// </summary>
        public string Sex { get; set; }

        /// <summary>
        /// Status ID for Customer
        /// </summary>
        public uint? StatusId { get; set; }

        /// <summary>
        /// Status of Customer
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Heard About where from
        /// </summary>
        public uint? HeardAboutId { get; set; }

        /// <summary>
        /// Indicates whether or not the customer is a military customer
        /// </summary>
        public bool? IsMilitary { get; set; }

        /// <summary>
        /// Referral bonus
        /// </summary>
        public string ReferralId { get; set; }

        /// <summary>
        /// Who referred Customer
        /// </summary>
        public string ReferrerId { get; set; }

        /// <summary>
        /// Original Store Id the customer was created in
        /// </summary>
        public uint? StoreId { get; set; }

        /// <summary>
        /// Time In Country for Customer
        /// </summary>
        public uint? TimeInCountry { get; set; }

        /// <summary>
        /// Indicates whether or not the customer has had paydays in the last six months
        /// </summary>
        public bool? PaydayLastSixMonths { get; set; }

        /// <summary>
        /// WorkersCompPolicyAmount on Buisness Details
        /// </summary>
        public decimal? WorkersCompPolicyAmount { get; set; }

        /// <summary>
        /// Workers Comp Renewal Date on Bussiness Details
        /// </summary>
        public DateTime? WorkersCompRenewalDate { get; set; }

        /// <summary>
        /// Annual CC Limit on Bussiness Details
        /// </summary>
        public decimal? AnnualCCLimitAmount { get; set; }

        /// <summary>
        /// This is the customers preferred PDL rate
        /// </summary>
        public decimal? CheckPreferredRate { get; set; }

        /// <summary>
        /// This is the Mobile Profile for the Customer
        /// </summary>
        public uint? MobileProfileId { get; set; }

        /// <summary>
        /// This is the Corporation Document Id for the Business
        /// </summary>
        public string CorpDocId { get; set; }

        /// <summary>
        /// This is the certification number for an Exempt Business
        /// </summary>
        public string ExemptCertNum { get; set; }

        /// <summary>
        /// This is the flag that indicates if a Business has workers comp
        /// </summary>
        public bool? WorkCompExempt { get; set; }

        /// <summary>
        /// Thisi is the Business Work Comp Number
        /// </summary>
        public string WorkCompNum { get; set; }

        /// <summary>
        /// This is the timezone id
        /// </summary>
        public long? PreferredTimezone { get; set; }

        /// <summary>
        /// Flat indictating if NoSsn procedure has been applied to Customer
        /// </summary>
        public bool NoSsn { get; set; } = false;

        /// <summary>
        /// Starts empty so an edit with no custom fields sends an empty list, not null.
        /// </summary>
        public List<CustomFieldValueDataModel> CustomFields { get; set; } = new List<CustomFieldValueDataModel>();
    }
}
