/*
 * Maps one row of the customer_emp table to a customer's employer or income source, scoped by
 * company and customer ids. Column attributes fix each column name and, for most strings, dates
 * and amounts, the database type, so text such as the first address line is capped at 64
 * characters. Custom field values live in memory only and are never read from or written to the
 * table. Clone gives a shallow copy for changing a record without touching the loaded one.
 */
using System.Diagnostics.CodeAnalysis;
using Zenlaria.Database.Model.CustomFields;
using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Database.Model;

[ExcludeFromCodeCoverage]
[Table("customer_emp")]
public class CustomerEmployer
{
    [Key]
    [Column("id")]
    public uint Id { get; set; }

    [Column("company_id")]
    public uint CompanyId { get; set; }

    [Column("customer_id")]
    public uint CustomerId { get; set; }

    [Column("emp_type")]
    public IncomeType Type { get; set; }

    [Column("addr1", TypeName = "varchar(64)")]
    public string Addr1 { get; set; } = null!;

    [Column("addr2", TypeName = "varchar(48)")]
    public string? Addr2 { get; set; }

    [Column("city", TypeName = "varchar(48)")]
    public string City { get; set; } = null!;

    [Column("state_id")]
    public uint StateId { get; set; }

    [Column("zip", TypeName = "varchar(10)")]
    public string Zip { get; set; } = null!;

    [Column("job_title", TypeName = "varchar(128)")]
    public string? JobTitle { get; set; }

    [Column("occupation")]
    [MaxLength(128)]
    public string? Occupation { get; set; }

    [Column("employer_opt_item_id")]
    public uint? EmployerOptItemId { get; set; }

    [Column("supervisor")]
    [MaxLength(128)]
    public string? Supervisor { get; set; }

    [Column("supervisor_phone", TypeName = "varchar(24)")]
    public string? SupervisorPhone { get; set; }

    [Column("department")]
    [MaxLength(128)]
    public string? Department { get; set; }

    [Column("phone", TypeName = "varchar(24)")]
    public string? Phone { get; set; }

    [Column("fax", TypeName = "varchar(24)")]
    public string? Fax { get; set; }

    /// <summary>
    /// DateOnly on a date column keeps only the calendar day, with no time of day or time zone.
    /// </summary>
    [Column("date_employed", TypeName = "date")]
    public DateOnly? DateEmployed { get; set; }

    [Column("date_employed_end", TypeName = "date")]
    public DateOnly? DateEmployedEnd { get; set; }

    /// <summary>
    /// decimal(19,4) keeps four decimal places, so an amount entered with more digits is not stored
    /// exactly.
    /// </summary>
    [Column("pay_amount", TypeName = "decimal(19,4)")]
    public decimal? PayAmount { get; set; }

    /// <summary>
    /// Gross monthly income
    /// </summary>
    [Column("net_pay_amount", TypeName = "decimal(19,4)")]
    public decimal? NetPayAmount { get; set; }

    [Column("prev_pay_date", TypeName = "date")]
    public DateOnly? PrevPayDate { get; set; }

    [Column("prev_paystub_date", TypeName = "date")]
    public DateOnly? LastPayStubDate { get; set; }

    [Column("pay_freq_id")]
    public uint PayFrequencyId { get; set; }

    [Column("next_pay_date", TypeName = "date")]
    public DateOnly? NextPayDate { get; set; }

    [Column("is_directdep")]
    public bool IsDirectDep { get; set; }

    [Column("is_primary")]
    public bool IsPrimary { get; set; }

    [Column("work_hours_start")]
    public TimeOnly? WorkHoursStart { get; set; }

    [Column("work_hours_end")]
    public TimeOnly? WorkHoursEnd { get; set; }

    [Column("work_hours_note")]
    public string? WorkHoursNote { get; set; }

    [Column("name", TypeName = "varchar(128)")]
    public string Name { get; set; } = null!;

    /// <summary>
    /// Not nullable here, so a record that never sets it is saved with 0.
    /// </summary>
    [Column("proof_of_income")]
    public uint ProofOfIncomeId { get; set; }

    [Column("other_proof_of_income")]
    public string? OtherProofOfIncome { get; set; }

    [Column("active")]
    public bool? IsActive { get; set; }

    [Column("employer_verification_opt_id")]
    public uint? EmployerVerificationOptionId { get; set; }

    [Column("created_dt")]
    public DateTime? CreatedDateTime { get; set; }

    /// <summary>
    /// Not mapped, so these values must be loaded and saved separately; starting as an empty list
    /// lets callers enumerate it without a null check.
    /// </summary>
    [NotMapped]
    public IEnumerable<CustomFieldValue> CustomFields { get; set; } = new List<CustomFieldValue>();

    /// <summary>
    /// MemberwiseClone copies one level deep: value fields and strings are independent afterwards,
    /// but the clone shares the same CustomFields collection object as the original until one of
    /// them is given a new one.
    /// </summary>
    public CustomerEmployer Clone()
    {
        return (CustomerEmployer)MemberwiseClone();
    }
}
