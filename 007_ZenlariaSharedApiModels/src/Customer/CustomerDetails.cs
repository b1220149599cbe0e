using System;

namespace Zenlaria.Shared.Api.Models.Customer
{
    // Summary:
    //     Detail of the customer
    public class CustomerDetails
    {
        // Summary:
        //     Unique identifier of the customer
        public uint Id { get; set; }
        //
        // Summary:
        //     Unique identifier of the company customer belonging to
        public uint CompanyId { get; set; }
        //
        // Summary:
        //     Unique identifier of the store customer associated with
        public uint? StoreId { get; set; }
        //
        // Summary:
        //     Customer type like individual or business
        public uint? CustomerType { get; set; }
        //
        // Summary:
        //     Suffix of the customer
        public string Suffix { get; set; }
        //
        // Summary:
        //     CustSuffix of the customer
        public string CustSuffix { get; set; }
        //
        // Summary:
        //     First name of the customer
        public string FirstName { get; set; }
        //
        // Summary:
        //     Middle name of the customer
        public string MiddleName { get; set; }
        //
        // Summary:
        //     Last name of the customer
        public string LastName { get; set; }
        //
        // Summary:
        //     Social Security Number of the customer
        public string Ssn { get; set; }

        /// <summary>
        /// Lookup id for the kind of national number held in Ssn, so that field need not be a US
        /// Social Security Number. Null means no type is given. CustomerEdit carries the same id
        /// under the same name, so an edit screen can round-trip it.
        /// </summary>
        public uint? NinTypeId { get; set; }
        //
        // Summary:
        //     Date of birth of the customer
        public string Birthdate { get; set; }
        //
        // Summary:
        //     Identifier of the marital status of the customer
        public int? MaritalStatus { get; set; }
        //
        // Summary:
        //     Customers eye color
        public int? EyeColor { get; set; }
        //
        // Summary:
        //     Ethnicity or race of the customer
        public int? Race { get; set; }
        //
        // Summary:
        //     Customers height
        public string Height { get; set; }
        //
        // Summary:
        //     Customers weight
        public string Weight { get; set; }
        //
        // Summary:
        //     Customers gender
        public string Sex { get; set; }
        //
        // Summary:
        //     Customers business type description
        public string TypeOfBusiness { get; set; }
        //
        // Summary:
        //     Worker's compensation number
        public string WorkCompNum { get; set; }
        //
        // Summary:
        //     Tax exempt certificate number
        public string ExemptCertNum { get; set; }
        //
        // Summary:
        //     Customers business registration identifier
        public string Dba { get; set; }
        //
        // Summary:
        //     Date the customer filed bankruptcy
        public DateTime? BankruptcyDate { get; set; }
        //
        // Summary:
        //     Maximum advance loan amount that can be applied for
        public decimal? MaxAdvLoanAmount { get; set; }
        //
        // Summary:
        //     Max title loan amount that can be applied for
        public decimal? MaxTtlLoanAmount { get; set; }
        //
        // Summary:
        //     Max line of credit loan amount that can be applied for
        public decimal? MaxLocLoanAmount { get; set; }
        //
        // Summary:
        //     Maximum installment loan amount that can be applied for
        public decimal? MaxIntLoanAmount { get; set; }
        //
        // Summary:
        //     Preferred rate for check (pdl)
        public decimal? ChkPreferredRate { get; set; }
        //
        // Summary:
        //     Referral identifier
        public string ReferralId { get; set; }
        //
        // Summary:
        //     Identifier of the customer who reffered the current one
        public string ReferrerId { get; set; }
        //
        // Summary:
        //     Date and time at which customer was created
        public DateTime? CreatedDate { get; set; }
        //
        // Summary:
        //     Identifier of the user who created the customer
        public uint? CreatedBy { get; set; }
        //
        // Summary:
        //     Date at which customer was last updated
        public DateTime? LastUpdateDate { get; set; }
        //
        // Summary:
        //     Identifier of the user who lastly updated the customer
        public uint? LastUpdateId { get; set; }
        //
        // Summary:
        //     Identifier for the method in which customer came to know about the company
        public uint? HeardAboutId { get; set; }
        //
        // Summary:
        //     Email address of the customer
        public string EmailAddress { get; set; }
        //
        // Summary:
        //     Indicates whether web access is enabled
        public bool? InetEnabled { get; set; }
        //
        // Summary:
        //     Web access password of the customer
        public string InetPassword { get; set; }
        //
        // Summary:
        //     Identifier for the origin(bo|web)
        public uint? CreateSrc { get; set; }
        //
        // Summary:
        //     Corporate documents identification number
        public string CorpDocIdNum { get; set; }
        //
        // Summary:
        //     Web access security question identifier
        public uint? InetQuestionId { get; set; }
        //
        // Summary:
        //     Web access security answer
        public string InetAnswer { get; set; }
        //
        // Summary:
        //     Agree condition
        public bool? AgreeContact { get; set; }
        //
        // Summary:
        //     Agree condition
        public bool? AgreeEdd { get; set; }
        //
        // Summary:
        //     Agree condition
        public bool? AgreeSale { get; set; }
        //
        // Summary:
        //     Indicates weather or not customer is military
        public bool? IsMilitary { get; set; }
        //
        // Summary:
        //     Unique identifier of the status
        public uint? StatusId { get; set; }
        //
        // Summary:
        //     Unique identifier of the store customer last associated to
        public uint? LastStoreId { get; set; }
        //
        // Summary:
        //     Identifier of the scan upload action for customer UTO
        public uint? ScanId { get; set; }
        //
        // Summary:
        //     Unique identifier of the preferred language
        public uint? PreferredLangId { get; set; }
        //
        // Summary:
        //     Detail about the customers business
        public string BusinessDecription { get; set; }
        //
        // Summary:
        //     Universal unique identifier for Customer Account
        public string PublicId { get; set; }
        //
        // Summary:
        //     Indicates the security question
        public int? SecurityQuestionId { get; set; }
        //
        // Summary:
        //     Answer to the security question
        public string SecurityQuestionAnswer { get; set; }
        //
        // Summary:
        //     The customer has an active flex loan
        public int? HasFlexLoan { get; set; }
        //
        // Summary:
        //     The customer has an active pledge loan
        public int? HasPledgeLoan { get; set; }
        //
        // Summary:
        //     Middle initial of the customer
        public string MiddleInitial { get; set; }
        //
        // Summary:
        //     Amount of worker's compensation policy
        public decimal? WorkCompAmount { get; set; }
        //
        // Summary:
        //     Renewal date of the worker's compensation policy
        public DateTime? WorkCompRenewalDate { get; set; }
        //
        // Summary:
        //     Annual credit card limit of the customer
        public decimal? AnnualCcLimit { get; set; }
        //
        // Summary:
        //     Format of Social Security Number of Customer for use on datazapp
        public string SsnFormat { get; set; }
        //
        // Summary:
        //     Masked social security number or EIN of the customer
        public string SsnHidden { get; set; }
        //
        // Summary:
        //     Customers web login username
        public string UserName { get; set; }
        //
        // Summary:
        //     Preferred language of communication by the customer
        public string Language { get; set; }
        //
        // Summary:
        //     Eye colour of the customer
        public string OiEyeColor { get; set; }
        //
        // Summary:
        //     Race of the customer
        public string OiRace { get; set; }
        //
        // Summary:
        //     Status of the customer like Active or Blocked
        public string Status { get; set; }
        //
        // Summary:
        //     Case number for the customer
        public string CaseNumber { get; set; }
        //
        // Summary:
        //     Preferred timezone identifier of the customer
        public uint? PreferredTimezoneId { get; set; }
        //
        // Summary:
        //     Whether or not customer DDA is approved
        public bool? IsDdaApproved { get; set; }
        //
        // Summary:
        //     Name of the timezone like (-0700)Mountain Standard Time (Canada) (MST)
        public string TimezoneName { get; set; }
        //
        // Summary:
        //     The UTC offset is the time difference between UTC and local standard time, defined
        //      as a positive or negative minute offset
        public int? TimezoneUtcOffset { get; set; }
        //
        // Summary:
        //     Marital status of the customer
        public string MstatusType { get; set; }
        //
        // Summary:
        //     Unique identifier of the customer's marital status
        public uint? MstatusId { get; set; }
        //
        // Summary:
        //     Time the customer has been living in the country
        public uint? TimeInCountry { get; set; }
        //
        // Summary:
        //     Customer characteristics
        public string OiTimeInCountry { get; set; }
        //
        // Summary:
        //     Unique identifier of the customer characteristic
        public uint? OiTimeInCountryId { get; set; }
        //
        // Summary:
        //     Indicates whether or not customer has got paydays last six months
        public bool? PaydayLastSixMonths { get; set; }
        //
        // Summary:
        //     Indicates whether or not worker's compensation
        public bool? WorkCompExempt { get; set; }
        //
        // Summary:
        //     Indicates whether or not customer is dormant
        public bool? IsDormant { get; set; }
        //
        // Summary:
        //     Dormant date of the customer
        public DateTime? IsDormantDateUtc { get; set; }

        //
        // Summary:
        //     SSN Status
        public int? SsnStatusId { get; set; }
    }
}
