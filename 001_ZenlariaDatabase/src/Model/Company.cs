using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;

/// <summary>
/// Represents a Company.
/// </summary>
/// <remarks>Table: company.</remarks>
[Table("company")]
public class Company
{
    /// <summary>
    /// Gets or sets the company identifier.
    /// </summary>
    /// <remarks>Database: company.id.</remarks>
    [Key]
    [Column("id")]
    public uint CompanyId { get; set; }

    /// <summary>
    /// Gets or sets the name of the company.
    /// </summary>
    /// <remarks>Database: company.company.</remarks>
    [Column("company")]
    public string CompanyName { get; set; }

    /// <summary>
    /// Gets or sets the company address line 1.
    /// </summary>
    /// <remarks>Database: company.addr1.</remarks>
    [Column("addr1")]
    public string AddressLine1 { get; set; }

    /// <summary>
    /// Gets or sets the company address line 2.
    /// </summary>
    /// <remarks>Database: company.addr2.</remarks>
    [Column("addr2")]
    public string AddressLine2 { get; set; }

    /// <summary>
    /// Gets or sets the company city.
    /// </summary>
    /// <remarks>Database: company.city.</remarks>
    [Column("city")]
    public string City { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the company state.
    /// </summary>
    /// <remarks>Database: company.state_id.</remarks>
    [Required]
    [Column("state_id")]
    public int StateId { get; set; }

    /// <summary>
    /// Gets or sets the company ZIP code.
    /// </summary>
    /// <remarks>Database: company.zip.</remarks>
    [Column("zip")]
    public string Zip { get; set; }

    /// <summary>
    /// Gets or sets the company phone number.
    /// </summary>
    /// <remarks>Database: company.phone.</remarks>
    [Column("phone")]
    public string Phone { get; set; }

    /// <summary>
    /// Gets or sets the company fax number.
    /// </summary>
    /// <remarks>Database: company.fax.</remarks>
    [Column("fax")]
    public string Fax { get; set; }

    /// <summary>
    /// Gets or sets the company email address.
    /// </summary>
    /// <remarks>Database: company.doc_email.</remarks>
    [Column("doc_email")]
    public string DocEmail { get; set; }

    /// <summary>
    /// Gets or sets the time zone identifier.
    /// </summary>
    /// <remarks>Database: company.timezone_id.</remarks>
    [Column("timezone_id")]
    public int TimeZoneId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the company is an owner.
    /// </summary>
    /// <remarks>Database: company.is_owner.</remarks>
    [Column("is_owner")]
    public byte IsOwner { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether Automated Clearing House transactions are enabled for the company.
    /// </summary>
    /// <remarks>Database: company.enable_ach.</remarks>
    [Column("enable_ach")]
    public byte EnableAch { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the company's Automated Clearing House provider.
    /// </summary>
    /// <remarks>Database: company.ach_provider_id.</remarks>
    [Column("ach_provider_id")]
    public int AchProviderId { get; set; }

    /// <summary>
    /// Gets or sets the company's ChexAR name.
    /// </summary>
    /// <remarks>Database: company.chexar_cmp_name.</remarks>
    [Column("chexar_cmp_name")]
    public string ChexarCmpName { get; set; }

    /// <summary>
    /// Gets or sets the ChexAR username.
    /// </summary>
    /// <remarks>Database: company.chexar_username.</remarks>
    [Column("chexar_username")]
    public string ChexarUsername { get; set; }

    /// <summary>
    /// Gets or sets the ChexAR password.
    /// </summary>
    /// <remarks>Database: company.chexar_pw.</remarks>
    [Column("chexar_pw")]
    public string ChexarPassword { get; set; }

    /// <summary>
    /// Gets or sets the company license key.
    /// </summary>
    /// <remarks>Database: company.license_key.</remarks>
    [Column("license_key")]
    public string LicenseKey { get; set; }

    /// <summary>
    /// Gets or sets the Status.
    /// </summary>
    /// <remarks>Database: company.status.</remarks>
    [Column("status")]
    public byte Status { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether country selection is enabled for the company.
    /// </summary>
    /// <remarks>
    /// Identifies whether the user must select or specify a country when sending or
    /// performing other actions that may require it.
    /// </remarks>
    /// <value>Database: company.enable_country_select.</value>
    [Column("enable_country_select", TypeName = "tinyint(1)")]
    public bool? EnableCountrySelection { get; set; }

    /// <summary>
    /// Gets or sets the company's default country identifier.
    /// </summary>
    /// <remarks>
    /// Defines the associated <see cref="Country"/> to use as a default. Must refer to an existing
    /// country record.
    /// </remarks>
    /// <value>Database: company.country_id.</value>
    [Required]
    [Column("country_id")]
    public long CountryId { get; set; }
}
