/*
 * Carries one person and store that share an identifier value. There is no Table attribute, so
 * this class does not fix which table or query supplies the rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model;

[ExcludeFromCodeCoverage]
public class DuplicateSsn
{
    [Key]
    [Column("id")]
    public uint Id { get; set; }

    [Column("store_id")]
    public uint StoreId { get; set; }

    [Column("store_name")]
    public string StoreName { get; set; }

    [Column("first_name")]
    public string FirstName { get; set; }

    [Column("last_name")]
    public string LastName { get; set; }

    [Column("ssn")]
    public string Ssn { get; set; }

    /// <summary>
    /// Type id paired with Ssn; the string alone does not say which kind of number it holds.
    /// </summary>
    [Column("nin_type_id")]
    public uint NinTypeId { get; set; }
}
