/*
 * Slim projection of a customer's employer holding name, pay amount, pay dates, pay frequency name
 * and flags. Unlike the fuller employer models, its pay dates are DateTime on date columns, so
 * their time part is midnight.
 */
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Database.Model;

[ExcludeFromCodeCoverage]
public class CustomerEmployerMini
{
    [Key]
    [Column("id")]
    public uint Id { get; set; }

    [Column("name", TypeName = "varchar(128)")]
    public string Name { get; set; } = null!;

    [Column("pay_amount", TypeName = "decimal(19,4)")]
    public decimal? PayAmount { get; set; }

    [Column("prev_pay_date", TypeName = "date")]
    public DateTime? PrevPayDate { get; set; }

    [Column("pay_freq_name")]
    public string? PayFrequency { get; set; }

    [Column("next_pay_date", TypeName = "date")]
    public DateTime? NextPayDate { get; set; }

    [Column("is_primary")]
    public bool IsPrimary { get; set; }

    [Column("active")]
    public bool? IsActive { get; set; }
}
