/*
 * Maps email_validation_log, one row per email check, recording the company, the user who ran it,
 * the customer, when it ran and the result text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;

[Table("email_validation_log")]
public class EmailValidationLog
{
    [Column("id")]
    [Key]
    public uint EmailValidationLogId { get; set; }

    [Column("company_id")]
    public uint CompanyId { get; set; }

    [Column("user_id")]
    public uint UserId { get; set; }

    [Column("customer_id")]
    public uint CustomerId { get; set; }

    /// <summary>
    /// DateTime carries no zone itself, so every writer has to store UTC for the name to hold.
    /// </summary>
    [Column("validation_dt")]
    public DateTime ValidatedOnUTC { get; set; }

    [Column("email_address")]
    public string EmailAddress { get; set; }

    /// <summary>
    /// Free text; this class enforces no fixed set of result values.
    /// </summary>
    [Column("validation_result")]
    public string ValidationResult { get; set; }
}
