using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// The model for the 'Partner' table as defined in the database table `test_ecash`
    /// </summary>
    [Table("partner")]
    public class Partner
    {
        /// <summary>
        /// The unique identifier of the partner
        /// </summary>
        [Column("id")]
        public uint PartnerId { get; set; }

        /// <summary>
        /// The unique identifier of the company
        /// </summary>
        [Column("company_id")]
        public uint CompanyId { get; set; }

        /// <summary>
        /// The unique identifier of the lender dealer
        /// </summary>
        [Column("lender_dealer_id")]
        public string LenderDealerId { get; set; }

        /// <summary>
        /// The unique identifier of the law firm
        /// </summary>
        [Column("law_firm_id")]
        public string? LawFirmId { get; set; }

        /// <summary>
        /// Determine if the partner overrides the location
        /// lender/dealer identifier
        /// </summary>
        [Column("overrides_location_lender_dealer_id")]
        public bool OverridesLocationDealerId { get; set; }

        /// <summary>
        /// The name of the partner
        /// </summary>
        [Column("partner")]
        public string PartnerName { get; set; }

        /// <summary>
        /// The address line 1 of the partner
        /// </summary>
        [Column("addr1")]
        public string AddressLine1 { get; set; }

        /// <summary>
        /// The address line 2 of the partner
        /// </summary>
        [Column("addr2")]
        public string? AddressLine2 { get; set; }

        /// <summary>
        /// The city of the partner
        /// </summary>
        [Column("city")]
        public string City { get; set; }

        /// <summary>
        /// The unique identifier of the state
        /// </summary>
        [Column("state_id")]
        public uint? StateId { get; set; }

        /// <summary>
        /// The zip code of the partner
        /// </summary>
        [Column("zip")]
        public string Zip { get; set; }

        /// <summary>
        /// The phone number of the partner
        /// </summary>
        [Column("phone")]
        public string? Phone { get; set; }

        /// <summary>
        /// The fax number of the partner
        /// </summary>
        [Column("fax")]
        public string? Fax { get; set; }

        /// <summary>
        /// The email address of the partner
        /// </summary>
        [Column("email")]
        public string? EmailAddress { get; set; }

        /// <summary>
        /// The primary contacts’ name of the partner
        /// </summary>
        [Column("primary_contact")]
        public string? PrimaryContactName { get; set; }

        /// <summary>
        /// The tax identifier of the partner
        /// </summary>
        [Column("tax_id")]
        public string? TaxId { get; set; }

        /// <summary>
        /// The identifier of the timezone
        /// </summary>
        [Column("timezone_id")]
        public uint? TimezoneId { get; set; }

        /// <summary>
        /// Determine if the partner is the owner
        /// </summary>
        [Column("is_owner")]
        public bool? IsOwner { get; set; }

        /// <summary>
        /// The partner type
        /// </summary>
        [Column("type_flag")]
        public short PartnerTypeFlag { get; set; }

        /// <summary>
        /// The class identifier of the partner
        /// </summary>
        [Column("class_id")]
        public uint PartnerClassId { get; set; }

        /// <summary>
        /// The logo file name of the partner
        /// </summary>
        [Column("logo_filename")]
        public string? LogoFilename { get; set; }

        /// <summary>
        /// The logo image data of the partner
        /// </summary>
        [Column("logo_data_url", TypeName = "mediumblob")]
        [MaxLength(1024 * 1024 * 32 - 2)]
        public byte[]? LogoDataUrl { get; set; }

        /// <summary>
        /// Determine if the lead form is used
        /// </summary>
        [Column("use_lead_form")]
        public bool UseLeadForm { get; set; }

        /// <summary>
        /// The doing business as name of the partner
        /// </summary>
        [Column("dba")]
        public string? DoingBusinessAs { get; set; }

        /// <summary>
        /// Determine if the partner is active or not
        /// </summary>
        [Column("status")]
        public bool? Status { get; set; }

        /// <summary>
        /// The help url of the partner
        /// </summary>
        [Column("help_url")]
        public string? HelpUrl { get; set; }

        /// <summary>
        /// The help text of the partner
        /// </summary>
        [Column("help_text")]
        public string? HelpText { get; set; }

        /// <summary>
        /// The application source identifier of the partner
        /// </summary>
        [Column("application_source_id")]
        public uint ApplicationSourceId { get; set; }
    }
}
