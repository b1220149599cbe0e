using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.CompanyTypes;

namespace Zenlaria.Database.Model;

/// <summary>
/// Represents a CompanyPasscode.
/// </summary>
/// <remarks>
/// Table: company_passcode.
/// </remarks>
[Table("company_passcode")]
public class CompanyPasscode
{
    /// <summary>
    /// Gets or sets the identifier.
    /// </summary>
    /// <remarks>
    /// Field: id.
    /// </remarks>
    [Column("id")]
    [Key]
    public uint CompanyPasscodeId { get; set; }
    /// <summary>
    /// Gets or sets the identifier.
    /// </summary>
    /// <remarks>
    /// Field: company_id.
    /// </remarks>
    [Column("company_id")]
    public uint CompanyId { get; set; }
    /// <summary>
    /// Gets or sets the identifier.
    /// </summary>
    /// <remarks>
    /// Field: store_id.
    /// </remarks>
    [Column("store_id")]
    public uint StoreId { get; set; }
    /// <summary>
    /// Gets or sets the type.
    /// </summary>
    /// <remarks>
    /// Field: type_id.
    /// </remarks>
    [Column("type_id")]
    public PasscodeType PasscodeType { get; set; }
    /// <summary>
    /// Gets or sets the host.
    /// </summary>
    /// <remarks>
    /// Field: host.
    /// </remarks>
    [Column("host")]
    public string HostURL { get; set; }
    /// <summary>
    /// Gets or sets the port.
    /// </summary>
    /// <remarks>
    /// Field: port.
    /// </remarks>
    [Column("port")]
    public string Port { get; set; }
    /// <summary>
    /// Gets or sets the URL.
    /// </summary>
    /// <remarks>
    /// Field: url.
    /// </remarks>
    [Column("url")]
    public string URL { get; set; }
    /// <summary>
    /// Gets or sets the URL2
    /// </summary>
    /// <remarks>
    /// Field: url2.
    /// </remarks>
    [Column("url2")]
    public string URL2 { get; set; }
    /// <summary>
    /// Gets or sets the url3.
    /// </summary>
    /// <remarks>
    /// Field: url3.
    /// </remarks>
    [Column("url3")]
    public string URL3 { get; set; }
    /// <summary>
    /// Gets or sets the m identifier.
    /// </summary>
    /// <remarks>
    /// Field: mid.
    /// </remarks>
    [Column("mid")]
    public string MId { get; set; }
    /// <summary>
    /// Gets or sets the batch identifier.
    /// </summary>
    /// <remarks>
    /// Field: bid.
    /// </remarks>
    [Column("bid")]
    public string BatchId { get; set; }
    /// <summary>
    /// Gets or sets the passcode.
    /// </summary>
    /// <remarks>
    /// Field: passcode.
    /// </remarks>
    [Column("passcode")]
    public string Passcode { get; set; }
    /// <summary>
    /// Gets or sets the username.
    /// </summary>
    /// <remarks>
    /// Field: username.
    /// </remarks>
    [Column("username")]
    public string Username { get; set; }
    /// <summary>
    /// Gets or sets the passwd.
    /// </summary>
    /// <remarks>
    /// Field: passwd.
    /// </remarks>
    [Column("passwd")]
    public string Password { get; set; }
    /// <summary>
    /// Gets or sets the method.
    /// </summary>
    /// <remarks>
    /// Field: method.
    /// </remarks>
    [Column("method")]
    public string Method { get; set; }
    /// <summary>
    /// Gets or sets the opt1.
    /// </summary>
    /// <remarks>
    /// Field: opt1.
    /// </remarks>
    [Column("opt1")]
    public string Option1 { get; set; }
    /// <summary>
    /// Gets or sets the opt2.
    /// </summary>
    /// <remarks>
    /// Field: opt2.
    /// </remarks>
    [Column("opt2")]
    public string Option2 { get; set; }
    /// <summary>
    /// Gets or sets the opt3.
    /// </summary>
    /// <remarks>
    /// Field: opt3.
    /// </remarks>
    [Column("opt3")]
    public string Option3 { get; set; }
    /// <summary>
    /// Gets or sets the opt4.
    /// </summary>
    /// <remarks>
    /// Field: opt4.
    /// </remarks>
    [Column("opt4")]
    public string Option4 { get; set; }
    /// <summary>
    /// Gets or sets the same day priority.
    /// </summary>
    /// <remarks>
    /// Field: same_day_priority.
    /// </remarks>
    [Column("same_day_priority")]
    public int SameDayPriority { get; set; }
    /// <summary>
    /// Gets or sets the next day priority.
    /// </summary>
    /// <remarks>
    /// Field: next_day_priority.
    /// </remarks>
    [Column("next_day_priority")]
    public int NextDayPriority { get; set; }
    /// <summary>
    /// Gets or sets the type of the service.
    /// </summary>
    /// <remarks>
    /// Field: service_types.
    /// </remarks>
    [Column("service_types")]
    public PasscodeServiceTypes ServiceTypes { get; set; }
}
