/*
 * An address row shape with a key column but no Table attribute. It combines the customer address
 * columns with the customer name, a state abbreviation, country name and id, and a type name.
 * Ownership is a raw byte here, unlike the enum used by CustomerAddressDModel. Clone returns a
 * copy that shares no mutable state with the original.
 */
using Zenlaria.Lms.Api.Enumeration.Customer;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model;

public class CustomerAddressDetail
{
    [Key]
    [Column("id")]
    public uint Id { get; set; }
    [Column("company_id")]
    public uint CompanyId { get; set; }
    [Column("customer_id")]
    public uint CustomerId { get; set; }
    [Column("customer_name")]
    public string? CustomerName { get; set; }
    [Column("type_id")]
    public uint TypeId { get; set; }
    [Column("addr1")]
    public string? Address1 { get; set; }
    [Column("addr2")]
    public string? Address2 { get; set; }
    [Column("city")]
    public string? City { get; set; }
    [Column("state_id")]
    public uint StateId { get; set; }
    [Column("zip")]
    public string? Zip { get; set; }
    [Column("is_bad")]
    public bool IsBad { get; set; }
    [Column("is_primary")]
    public bool IsPrimary { get; set; }
    [Column("is_billing")]
    public bool IsBilling { get; set; }
    [Column("ownership")]
    public byte Ownership { get; set; }
    [Column("monthly_payment")]
    public decimal MonthlyPayment { get; set; }
    [Column("months_at")]
    public short MonthsAt { get; set; }
    [Column("addr_start_date")]
    public DateTime? StartDate { get; set; }
    [Column("addr_end_date")]
    public DateTime? EndDate { get; set; }
    [Column("county")]
    public string? County { get; set; }
    [Column("landlord_name")]
    public string? LandlordName { get; set; }
    [Column("landlord_phone")]
    public string? LandlordPhone { get; set; }
    [Column("status")]
    public bool Status { get; set; }
    [Column("is_hidden")]
    public bool IsHidden { get; set; }
    /// <summary>
    /// abbrev, country_name, country_id and TypeName carry the state, country and address type as
    /// plain values on the row rather than through navigation properties. TypeName is the one
    /// column name not written in snake_case.
    /// </summary>
    [Column("abbrev")]
    public string? Abbrev { get; set; }
    [Column("country_name")]
    public string? CountryName { get; set; }
    [Column("country_id")]
    public uint? CountryId { get; set; }
    [Column("TypeName")]
    public string? TypeName { get; set; }

    /// <summary>
    /// Every property is a value type or an immutable string, so the memberwise copy shares nothing
    /// that could be changed through the other instance.
    /// </summary>
    public CustomerAddressDetail Clone()
    {
        return (CustomerAddressDetail)MemberwiseClone();
    }
}
