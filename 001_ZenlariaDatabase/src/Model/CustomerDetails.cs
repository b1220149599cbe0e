namespace Zenlaria.Database.Model;

/// <summary>
/// Maps the customer profile columns. The class has no [Table] attribute and no [Key], so the table
/// name is not set here and EF's convention picks the property named Id as the key.
/// </summary>
public class CustomerDetails
{
    [Column("id")]
    public uint Id { get; set; }
    /// <summary>
    /// Non-nullable, so an unassigned company reads as 0 rather than null.
    /// </summary>
    [Column("company_id")]
    public uint CompanyId { get; set; }
    [Column("store_id")]
    public uint? StoreId { get; set; }
    [Column("customer_type")]
    public uint? CustomerType { get; set; }
    [Column("suffix")]
    public string? Suffix { get; set; }
    [Column("cust_suffix")]
    public string? CustSuffix { get; set; }
    /// <summary>
    /// A non-nullable reference type, so EF treats first_name as required. The null! only quiets
    /// the compiler until a value is assigned.
    /// </summary>
    [Column("first_name")]
    public string FirstName { get; set; } = null!;
    [Column("middle_name")]
    public string? MiddleName { get; set; }
    [Column("last_name")]
    public string LastName { get; set; } = null!;
    [Column("ssn")]
    public string? Ssn { get; set; }
    [Column("nin_type_id")]
    public uint? NinTypeId { get; set; }
    /// <summary>
    /// Held as a string, not a date. Sorting and comparing are textual, so parse it before doing
    /// any date arithmetic.
    /// </summary>
    [Column("birthdate")]
    public string Birthdate { get; set; }
    /// <summary>
    /// 1 - Single, 2 - Married 
    /// </summary>
    [Column("marital_status")]
    public int? MaritalStatus { get; set; }
    [Column("eye_color")]
    public int? EyeColor { get; set; }
    [Column("race")]
    public int? Race { get; set; }
    /// <summary>
    /// 04 - 4 feet, 05 - 5 feet, 06 - 6 feet, 07 - 7 feet, 08 - 8 feet, 09 - 9 feet 
    /// 0? - 10 feet, 0? - 11 feet 
    /// </summary>
    [Column("height")]
    public string? Height { get; set; }
    [Column("weight")]
    public string? Weight { get; set; }
    /// <summary>
    /// 	M - Male, F - Female
    /// </summary>
    [Column("sex")]
    public string? Sex { get; set; }
    [Column("type_of_business")]
    public string? TypeOfBusiness { get; set; }
    [Column("work_comp_num")]
    public string? WorkCompNum { get; set; }
    [Column("exempt_cert_num")]
    public string? ExemptCertNum { get; set; }
    [Column("dba")]
    public string? Dba { get; set; }
    //This is the bankrupcy expiration date.
    [Column("bankruptcy_date")]
    public DateTime? BankruptcyDate { get; set; }
    /// <summary>
    /// The property name differs from the column. Raw SQL must use max_loan_amt, and renaming the
    /// property leaves the column unchanged.
    /// </summary>
    [Column("max_loan_amt")]
    public decimal? MaxAdvLoanAmount { get; set; }
    [Column("max_ttl_loan_amt")]
    public decimal? MaxTtlLoanAmount { get; set; }
    [Column("max_loc_amt")]
    public decimal? MaxLocLoanAmount { get; set; }
    [Column("max_int_loan_amt")]
    public decimal? MaxIntLoanAmount { get; set; }
    [Column("chk_preferred_rate")]
    public decimal? ChkPreferredRate { get; set; }
    [Column("referral_id")]
    public string? ReferralId { get; set; }
    [Column("referrer_id")]
    public string? ReferrerId { get; set; }
    [Column("created_dt")]
    public DateTime? CreatedDate { get; set; }
    [Column("created_by")]
    public uint? CreatedBy { get; set; }
    //some tabs update this rather than logs
    [Column("last_update_dte")]
    public DateTime? LastUpdateDate { get; set; }
    //some tabs update this rather than logs
    [Column("last_update_id")]
    public uint? LastUpdateId { get; set; }
    /// <summary>
    /// Valid ID values are defined in cust_heard_about.
    /// Select the appropriate value for when the customer
    /// indicates where they heard of this company.
    /// </summary>
    [Column("heard_about_id")]
    public uint? HeardAboutId { get; set; }
    [Column("email_addr")]
    public string? EmailAddress { get; set; }
    /// <summary>
    /// Flag enabling internet access for this customer.
    /// </summary>
    [Column("inet_enabled")]
    public bool? InetEnabled { get; set; }
    [Column("inet_passwd")]
    public string? InetPassword { get; set; }
    [Column("create_src")]
    public uint? CreateSrc { get; set; }
    [Column("corp_doc_id_num")]
    public string? CorpDocIdNum { get; set; }
    /// <summary>
    /// ID of the internet authentication question from
    /// cust_inet_question for this customer.
    /// </summary>
    [Column("inet_question_id")]
    public uint? InetQuestionId { get; set; }
    /// <summary>
    /// Customer’s answer to the selected internet
    /// authentication question.
    /// </summary>
    [Column("inet_answer")]
    public string? InetAnswer { get; set; }
    [Column("agree_contact")]
    public bool? AgreeContact { get; set; }
    [Column("agree_edd")]
    public bool? AgreeEdd { get; set; }
    [Column("agree_sale")]
    public bool? AgreeSale { get; set; }
    /// <summary>
    /// Used to flag a customer is active military, so that it may be determined
    /// whether or not the customer is covered by the Military Lending Act.
    /// </summary>
    [Column("is_military")]
    public bool? IsMilitary { get; set; }
    /// <summary>
    /// This flag indicates the current status of the customer (normal, closed, pd off, etc.)
    /// </summary>
    [Column("status_id")]
    public uint? StatusId { get; set; }
    /// <summary>
    /// The last store the customer logged in to.
    /// </summary>
    [Column("last_store_id")]
    public uint? LastStoreId { get; set; }
    [Column("scan_id")]
    public uint? ScanId { get; set; }
    [Column("preferred_lang_id")]
    public uint? PreferredLangId { get; set; }
    /// <summary>
    /// The property spelling stands as is. The column stays business_description whatever the
    /// property is called.
    /// </summary>
    [Column("business_description")]
    public string? BusinessDecription { get; set; }
    /// <summary>
    /// Set to a distinct value for each tenant to support Backdoor API access.  If you change the distinct value all
    /// browsers with cookies for the old public_id will need fall back to credentials to retrieve a new one.
    /// </summary>
    [Column("public_id")]
    public string? PublicId { get; set; }
    /// <summary>
    /// ID for the customers security question.
    /// </summary>
    [Column("security_question_id")]
    public int? SecurityQuestionId { get; set; }
    /// <summary>
    /// Answer to the customers security question.  Hashed.
    /// </summary>
    [Column("security_question_answer")]
    public string? SecurityQuestionAnswer { get; set; }
    /// <summary>
    /// Flag indicating whether or not the customer has an active flex loan.
    /// </summary>
    [Column("has_flex_loan")]
    public int? HasFlexLoan { get; set; }
    /// <summary>
    /// Flag indicating whether or not the customer has an active pledge loan.
    /// </summary>
    [Column("has_pledge_loan")]
    public int? HasPledgeLoan { get; set; }
    [Column("middle_initial")]
    public string? MiddleInitial { get; set; }
    [Column("work_comp_amt")]
    public decimal? WorkCompAmount { get; set; }
    [Column("work_comp_renewal_date")]
    public DateTime? WorkCompRenewalDate { get; set; }
    /// <summary>
    /// The maximum annual amount the customer may spend with all credit cards
    /// issued to them. If null, there is no maximum.
    /// </summary>
    [Column("annual_cc_limit")]
    public decimal? AnnualCcLimit { get; set; }
    [Column("ssn_format")]
    public string? SsnFormat { get; set; }
    [Column("ssn_hidden")]
    public string? SsnHidden { get; set; }
    /// <summary>
    /// If your company uses customer number for log in, this will have the customer number.
    /// </summary>
    [Column("user_name")]
    public string? UserName { get; set; }
    [Column("language")]
    public string? Language { get; set; }
    /// <summary>
    /// Customers current eye color.
    /// </summary>
    [Column("oi_eye_color")]
    public string? OiEyeColor { get; set; }
    /// <summary>
    /// Customers race.
    /// </summary>
    [Column("oi_race")]
    public string? OiRace { get; set; }
    /// <summary>
    /// Customers profile status name.
    /// </summary>
    [Column("status")]
    public string? Status { get; set; }
    /// <summary>
    /// Case number if used of this customer.
    /// </summary>
    [Column("case_number")]
    public string? CaseNumber { get; set; }
    /// <summary>
    /// If set, defines the timezone for all times displayed and entered relative to this customer.
    /// </summary>
    [Column("preferred_timezone_id")]
    public uint? PreferredTimezoneId { get; set; }
    [Column("is_dda_approved")]
    public bool? IsDdaApproved { get; set; }
    /// <summary>
    /// Name of the timezone associated with this customer.
    /// </summary>
    [Column("timezone_name")]
    public string? TimezoneName { get; set; }
    /// <summary>
    /// The number of seconds offset from GMT.
    /// </summary>
    [Column("timezone_utc_offset")]
    public int? TimezoneUtcOffset { get; set; }
    /// <summary>
    /// Name of the marital status.
    /// </summary>
    [Column("mstatus_type")]
    public string? MstatusType { get; set; }
    /// <summary>
    /// MaritalStatus holds the coded value listed above it. MstatusId and MstatusType carry a
    /// separate id and name.
    /// </summary>
    [Column("mstatus_id")]
    public uint? MstatusId { get; set; }
    /// <summary>
    /// The numeric value is kept apart from the oi_ text and id columns that follow.
    /// </summary>
    [Column("time_in_country")]
    public uint? TimeInCountry { get; set; }
    [Column("oi_time_in_country")]
    public string? OiTimeInCountry { get; set; }
    [Column("oi_time_in_country_id")]
    public uint? OiTimeInCountryId { get; set; }
    /// <summary>
    /// Flag indicating if customer has had multiple paydays within in the past 6 months.
    /// </summary>
    [Column("payday_last_six_months")]
    public bool? PaydayLastSixMonths { get; set; }
    /// <summary>
    /// Flag indicating workers compensation is exempt.
    /// </summary>
    [Column("work_comp_exempt")]
    public bool? WorkCompExempt { get; set; }
    /// <summary>
    /// IsDormantDateUtc only carries meaning while this is true.
    /// </summary>
    [Column("is_dormant")]
    public bool? IsDormant { get; set; }
    /// <summary>
    /// If is_dormant is true, the is_dormant_date_utc can be used to find the date and time (expressed in UTC) when
    /// the customer was set to is_dormant = true
    /// </summary>
    [Column("is_dormant_date_utc")]
    public DateTime? IsDormantDateUtc { get; set; }
    /// <summary>
    /// The Status of the SSN record determining whether the SSN is still valid or not
    /// </summary>
    [Column("ssn_status_id")]
    public int? SsnStatusId { get; set; }
}
