/*
 * Maps rows of custom_field_defined_value. Each row is a value string tied to a custom field by
 * FieldId and scoped by the same zone-to-store ids as the field, with an optional lookup code and
 * soft-delete audit columns. CustomFieldDefinedValueData carries the same identifying, scope and
 * value columns without the audit data or display names.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model.CustomFields;
 
/// <summary>
/// Data object describing a defined custom field value.  
/// </summary>
[Serializable][Table("custom_field_defined_value")]
public class CustomFieldDefinedValue
{
    [Required][Key][Column("id")]
    public uint Id { get; set; }
    [Required][Column("company_id")]
    public uint CompanyId { get; set; }
    [Required][Column("field_id")][ForeignKey("Id")]
    public uint FieldId { get; set; }
    [Required][Column("zone_id")]
    public uint ZoneId { get; set; }
    [Required][Column("division_id")]
    public uint DivisionId { get; set; }
    [Required][Column("region_id")]
    public uint RegionId { get; set; }
    [Required][Column("district_id")]
    public uint DistrictId { get; set; }
    [Column("store_id")]
    public uint StoreId { get; set; }
    [Column("lookup_code")]
    public string? LookupCode { get; set; }
    /// <summary>
    /// The null! initializer only satisfies nullable analysis; the property holds null until EF
    /// Core or the caller sets it.
    /// </summary>
    [Required][Column("value")]
    public string Value { get; set; } = null!;
    [Required][Column("created_dt")]
    public DateTime CreatedDateTime { get; set; }
    [Required][Column("created_user_id")]
    public uint CreatedUserId { get; set; }
    [Column("is_deleted")][DefaultValue(false)]
    public bool IsDeleted { get; set; }
    [Column("delete_dt")]
    public DateTime? DeleteDateTime { get; set; }
    [Column("delete_user_id")]
    public uint? DeleteUserId { get; set; }
    /// <summary>
    /// These names are non-nullable in type, but NotMapped means EF Core never sets them, so each
    /// is null until loading code assigns it. Scope reads them through ?. and treats null as empty.
    /// </summary>
    [NotMapped]
    public string ZoneName { get; set; }
    [NotMapped]
    public string DivisionName { get; set; }
    [NotMapped]
    public string RegionName { get; set; }
    [NotMapped]
    public string DistrictName { get; set; }
    [NotMapped]
    public string StoreName { get; set; }
    
    /// <summary>
    /// Same rule as CustomField.Scope: non-empty names joined by " / " from zone to store, or
    /// "Global" when none is set.
    /// </summary>
    [NotMapped]
    public string Scope
    {
        get
        {
            string? scope = string.Empty;
            scope += ZoneName?.Length > 0 ? ZoneName : string.Empty;
            scope += DivisionName?.Length > 0 ? " / " + DivisionName : string.Empty;
            scope += RegionName?.Length > 0 ? " / " + RegionName : string.Empty;
            scope += DistrictName?.Length > 0 ? " / " + DistrictName : string.Empty;
            scope += StoreName?.Length > 0 ? " / " + StoreName : string.Empty;
            return scope?.Length > 0 ? scope : "Global";
        }
    }
}

/// <summary>
/// Data transfer object containing variables representing the fields in a custom field value object.  
/// </summary>
public class CustomFieldDefinedValueData
{
    /// <summary>
    /// There is no Key or Table attribute here; the Column names let query results with these
    /// column names bind to the properties.
    /// </summary>
    [Column("id")]
    public uint Id { get; set; }
    [Column("company_id")]
    public uint CompanyId { get; set; }
    [Column("field_id")]
    public uint FieldId { get; set; }
    [Column("value")]
    public string Value { get; set; }
    [Column("zone_id")]
    public uint ZoneId { get; set; }
    [Column("division_id")]
    public uint DivisionId { get; set; }
    [Column("region_id")]
    public uint RegionId { get; set; }
    [Column("district_id")]
    public uint DistrictId { get; set; }
    [Column("store_id")]
    public uint StoreId { get; set; }
    [Column("lookup_code")]
    public string? LookupCode { get; set; }
}
