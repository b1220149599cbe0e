/*
 * Maps ttl_customer_photo rows: one stored photo file per customer, with creating user, creation
 * time and an object-store flag.
 */
namespace Zenlaria.Database.Model;

[Table("ttl_customer_photo")]
public class CustomerPhoto
{
    [Column("id")]
    public uint Id { get; set; }

    [Column("company_id")]
    public uint CompanyId { get; set; }

    [Column("created_dt")]
    public DateTime CreatedDate { get; set; }

    [Column("created_user_id")]
    public uint UserId { get; set; }

    /// <summary>
    /// Unlike most models here, the property is spelled CustomerID.
    /// </summary>
    [Column("customer_id")]
    public uint CustomerID { get; set; }

    [Column("full_file")]
    public string FullFile { get; set; }

    [Column("is_obj_store")]
    public bool IsObjectStore { get; set; }
}
