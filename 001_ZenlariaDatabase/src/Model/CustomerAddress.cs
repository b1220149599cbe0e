/*
 * Maps one row of customer_addr, holding the street fields, dates, ownership, payment and flags of
 * one customer address. Two navigation properties follow foreign keys: State through StateId, and
 * Type, an OptionItem, through TypeId. The key columns are what the row stores; the linked objects
 * sit alongside them for the same values.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

[ExcludeFromCodeCoverage]
[Table("customer_addr")]
public class CustomerAddress
{
    [Key]
    [Column("id")]
    public uint Id { get; set; }
    [Column("addr1")]
    public string? Address1 { get; set; }
    [Column("addr2")]
    public string? Address2 { get; set; }
    [Column("city")]
    public string? City { get; set; }
    [Column("company_id")]
    public uint CompanyId { get; set; }
    [Column("county")]
    public string? County { get; set; }
    [Column("customer_id")]
    public uint CustomerId { get; set; }
    [Column("addr_end_date")]
    public DateTime? EndDate { get; set; }
    [Column("is_bad")]
    public bool IsBad { get; set; }
    [Column("is_billing")]
    public bool IsBilling { get; set; }
    [Column("is_hidden")]
    public bool IsHidden { get; set; }
    [Column("is_primary")]
    public bool IsPrimary { get; set; }
    [Column("landlord_name")]
    public string? LandlordName { get; set; }
    [Column("landlord_phone")]
    public string? LandlordPhone { get; set; }
    [Column("monthly_payment")]
    public decimal MonthlyPayment { get; set; }
    [Column("months_at")]
    public short MonthsAt { get; set; }
    [Column("ownership")]
    public virtual byte Ownership { get; set; }
    [Column("addr_start_date")]
    public DateTime? StartDate { get; set; }
    /// <summary>
    /// The ForeignKey attribute ties this navigation to StateId; the column stores only StateId,
    /// and the State object has no column of its own.
    /// </summary>
    [ForeignKey(nameof(StateId))]
    public virtual State? State { get; set; }
    [Column("state_id")]
    public virtual uint StateId { get; set; }
    [Column("status")]
    public bool Status { get; set; }
    [Column("type_id")]
    public uint TypeId { get; set; }
    [Column("zip")]
    public string? Zip { get; set; }

    /// <summary>
    /// Linked through TypeId, so the address type is stored as an id and the OptionItem is attached
    /// beside it.
    /// </summary>
    [ForeignKey(nameof(TypeId))]
    public OptionItem? Type { get; set; }

    /// <summary>
    /// Shallow copy: the State and Type objects are shared with the original, so editing a linked
    /// object through the clone also changes it for the original.
    /// </summary>
    public CustomerAddress Clone()
    {
        return (CustomerAddress)this.MemberwiseClone();
    }
}
