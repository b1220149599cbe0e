/*
 * Maps one row of customer_bank_addr, giving the street, city, state id and zip of a customer's
 * bank. The row is tied to the customer by CustomerId and to the bank row by CustomerBankId, and
 * it has no navigation properties.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

[ExcludeFromCodeCoverage]
[Table("customer_bank_addr")]
public class CustomerBankAddress
{
    [Column("id"), Key]
    public uint Id { get; set; }
    [Column("company_id")]
    public uint CompanyId { get; set; }
    [Column("customer_id")]
    public uint CustomerId { get; set; }
    [Column("customer_bank_id")]
    public uint CustomerBankId { get; set; }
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
    /// <summary>
    /// All properties are value types or strings, so the copy is fully independent of the original.
    /// </summary>
    public CustomerBankAddress Clone()
    {
        return (CustomerBankAddress)this.MemberwiseClone();
    }
}
