/*
 * Holds the values entered for custom fields on individual records. CustomFieldValue maps
 * custom_field_value: one stored value per field and record, with text in Value, optional date and
 * decimal forms, and added/removed audit columns. It links to its CustomField through the Field
 * navigation. CustomFieldValueData is a flat shape that puts every custom_field column and every
 * value column on one row keyed by value_id, with the same unmapped display names and Scope path
 * as CustomField. Copy makes a separate instance of such a row.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model.CustomFields;
 
/// <summary>
/// Data object containing the details of a custom field value.  
/// </summary>
[Table("custom_field_value")]
public class CustomFieldValue
{
    [Required][Key][Column("id")]
    public uint Id { get; set; }
    [Required][Column("company_id")]
    public uint CompanyId { get; set; }
    [Required][Column("field_id")][ForeignKey("Id")]
    public uint FieldId { get; set; }
    [Required][Column("record_id")]
    public uint RecordId { get; set; }
    /// <summary>
    /// Value is required text, while DateTimeValue and DecimalValue are nullable and may stay
    /// empty.
    /// </summary>
    [Required][Column("value")]
    public string Value { get; set; }
    [Column("date_value")]
    public DateTime? DateTimeValue { get; set; }
    [Column("decimal_value")]
    public decimal? DecimalValue { get; set; }
    [Required][Column("added_dt")]
    public DateTime AddedDateTime { get; set; }
    [Required][Column("added_user_id")]
    public uint AddedUserId { get; set; }
    /// <summary>
    /// Activity flag, with RemovedDateTime and RemovedUserId as its audit pair. A new object holds
    /// false by the bool default, which the DefaultValue attribute does not change.
    /// </summary>
    [Column("is_active")][DefaultValue(false)]
    public bool IsActive { get; set; }
    [Column("removed_dt")]
    public DateTime? RemovedDateTime { get; set; }
    /// <summary>
    /// Unlike the nullable delete ids on CustomField, this is a plain uint, so an unset value reads
    /// as 0 rather than null.
    /// </summary>
    [Column("removed_user_id")][DefaultValue(0)]
    public uint RemovedUserId { get; set; }
    /// <summary>
    /// Navigation to the owning definition; ForeignKey(nameof(FieldId)) tells EF Core to join it on
    /// FieldId.
    /// </summary>
    [ForeignKey(nameof(FieldId))]
    public CustomField Field { get; set; }
}

/// <summary>
/// Definitions that help EF map our database results to the correct objects.  
/// </summary>
public class CustomFieldValueData
{
    [Column("field_id")][Required]
    public uint FieldId { get; set; }
    [Column("company_id")][Required]
    public uint CompanyId { get; set; }
    [Column("zone_id")][Required]
    public uint ZoneId { get; set; }
    [Column("division_id")][Required]
    public uint DivisionId { get; set; }
    [Column("region_id")][Required]
    public uint RegionId { get; set; }
    [Column("district_id")][Required]
    public uint DistrictId { get; set; }
    [Column("store_id")][Required]
    public uint StoreId { get; set; }
    [Column("type_id")][Required]
    public uint TypeId { get; set; }
    [Column("category_id")][Required]
    public uint CategoryId { get; set; }
    [Column("data_source_id")][Required]
    public uint DataSourceId { get; set; }
    [Column("ds_option_category_id")][Required]
    public uint DsOptionCategoryId { get; set; }
    [Column("field_name")][Required]
    public string FieldName { get; set; }
    [Column("created_dt")][Required]
    public DateTime CreatedDateTime { get; set; }
    [Column("created_user_id")][Required]
    public uint CreatedUserId { get; set; }
    [Column("is_deleted")][DefaultValue(false)]
    public bool IsDeleted { get; set; }
    [Column("delete_dt")]
    public DateTime? DeleteDateTime { get; set; }
    [Column("delete_user_id")]
    public uint? DeleteUserId { get; set; }
    [Column("text_min_length")]
    public int? TextMinimumLength { get; set; }
    [Column("text_max_length")]
    public int? TextMaximumLength { get; set; }
    [Column("amount_min_value")]
    public decimal? AmountMinimumValue { get; set; }
    [Column("amount_max_value")]
    public decimal? AmountMaximumValue { get; set; }
    [Column("amount_is_whole")][DefaultValue(false)]
    public bool AmountIsWhole { get; set; }
    [Column("sort_order")]
    public uint? SortOrder { get; set; }
    [Column("is_required")]
    public bool IsRequired { get; set; }
    [Column("is_searchable")]
    public bool IsSearchable { get; set; }
    [Column("allow_api_update")]
    public bool AllowApiUpdate { get; set; }
    /// <summary>
    /// The key is the value id, not the field id, so each row is identified by its value. The field
    /// definition columns above repeat on every row that belongs to the same field.
    /// </summary>
    [Column("value_id")][Key][Required]
    public uint ValueId { get; set; }
    [Column("record_id")][Required]
    public uint RecordId { get; set; }
    [Column("value")][Required]
    public string Value { get; set; }
    [Column("date_value")]
    public DateTime? DateTimeValue { get; set; }
    [Column("decimal_value")]
    public decimal? DecimalValue { get; set; }
    [Column("added_dt")][Required]
    public DateTime AddedDateTime { get; set; }
    [Column("added_user_id")][Required]
    public uint AddedUserId { get; set; }
    [Column("is_active")][DefaultValue(false)]
    public bool IsActive { get; set; }
    [Column("removed_dt")]
    public DateTime? RemovedDateTime { get; set; }
    [Column("removed_user_id")][DefaultValue(0)]
    public uint RemovedUserId { get; set; }
    [NotMapped]
    public string? CategoryName { get; set; }
    [NotMapped]
    public uint ParentCategoryId { get; set; }
    [NotMapped]
    public uint RootCategoryId { get; set; }
    [NotMapped]
    public string? TypeName { get; set; }
    [NotMapped]
    public string? ZoneName { get; set; }
    [NotMapped]
    public string? DivisionName { get; set; }
    [NotMapped]
    public string? RegionName { get; set; }
    [NotMapped]
    public string? DistrictName { get; set; }
    [NotMapped]
    public string? StoreName { get; set; }
    
    /// <summary>
    /// Same rule as CustomField.Scope: non-empty display names joined by " / " from zone to store,
    /// else "Global".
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

    /// <summary>
    /// MemberwiseClone gives a shallow copy: a new instance whose properties start equal to this
    /// one's, with string references shared. Setting properties on the copy leaves the original
    /// unchanged.
    /// </summary>
    public CustomFieldValueData Copy()
    {
        return (CustomFieldValueData)MemberwiseClone();
    }
}
