/*
 * Carries a full customer row as read by SQL: identity, names, ssn, birthdate and physical
 * details, loan limits, referral and audit fields, Inet login settings, consent flags, military
 * and status ids, and a public id. There is no Table attribute, so the Column names alone define
 * which columns each property reads.
 */
namespace Zenlaria.Database.Model
{
    public class CustomerSqlModel
    {
        /// <summary>
        /// There is no Key attribute; Id is the key through the Id naming convention.
        /// </summary>
        [Column("id")]
        public uint Id { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("store_id")]
        public uint? StoreId { get; set; }

        [Column("first_name")]
        public string FirstName { get; set; }

        [Column("middle_name")]
        public string? MiddleName { get; set; }

        [Column("last_name")]
        public string? LastName { get; set; }

        [Column("ssn")]
        public string? Ssn { get; set; }

        [Column("suffix")]
        public string? Suffix { get; set; }

        [Column("birthdate")]
        public DateTime? Birthdate { get; set; }

        /// <summary>
        /// Marital status, eye color and race are stored as plain nullable integers, not enums, so
        /// no meaning is attached to them here.
        /// </summary>
        [Column("marital_status")]
        public int? MaritalStatus { get; set; }

        [Column("eye_color")]
        public int? EyeColor { get; set; }

        [Column("race")]
        public int? Race { get; set; }

        [Column("height")]
        public string? Height { get; set; }

        [Column("weight")]
        public string? Weight { get; set; }

        [Column("sex")]
        public string? Sex { get; set; }

        [Column("bankruptcy_date")]
        public DateTime? BankruptcyDate { get; set; }

        /// <summary>
        /// The max_loan_amt column is read into MaxAdvLoanAmount. MaxTtlLoanAmount further down is
        /// a separate limit with its own column.
        /// </summary>
        [Column("max_loan_amt")]
        public decimal? MaxAdvLoanAmount { get; set; }

        [Column("referral_id")]
        public string? ReferralId { get; set; }

        [Column("referred_by_id")]
        public uint? ReferredById { get; set; }

        [Column("created_dt")]
        public DateTime? CreatedDate { get; set; }

        [Column("created_by")]
        public uint? CreatedBy { get; set; }

        /// <summary>
        /// The column name is spelled last_update_dte, and the property must keep that exact
        /// spelling in its attribute.
        /// </summary>
        [Column("last_update_dte")]
        public DateTime? LastUpdateDate { get; set; }

        [Column("last_update_id")]
        public uint? LastUpdateId { get; set; }

        [Column("heard_about_id")]
        public uint? HeardAboutId { get; set; }

        [Column("email_addr")]
        public string? EmailAddress { get; set; }

        [Column("inet_enabled")]
        public bool? InetEnabled { get; set; }

        [Column("inet_passwd")]
        public string? InetPassword { get; set; }

        [Column("inet_question_id")]
        public uint? InetQuestionId { get; set; }

        [Column("inet_answer")]
        public string? InetAnswer { get; set; }

        /// <summary>
        /// The agree flags are nullable bools, so null means no answer stored, which differs from
        /// an explicit false.
        /// </summary>
        [Column("agree_contact")]
        public bool? AgreeContact { get; set; }

        [Column("agree_edd")]
        public bool? AgreeEdd { get; set; }

        [Column("agree_sale")]
        public bool? AgreeSale { get; set; }

        [Column("is_military")]
        public bool? IsMilitary { get; set; }

        [Column("status_id")]
        public uint? StatusId { get; set; }

        [Column("last_store_id")]
        public uint? LastStoreId { get; set; }

        [Column("scan_id")]
        public uint? ScanId { get; set; }

        [Column("max_ttl_loan_amt")]
        public decimal? MaxTtlLoanAmount { get; set; }

        /// <summary>
        /// PublicId is a separate string identifier alongside the numeric Id.
        /// </summary>
        [Column("public_id")]
        public string? PublicId { get; set; }
    }
}
