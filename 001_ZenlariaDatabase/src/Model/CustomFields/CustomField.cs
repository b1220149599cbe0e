/*
 * Maps one row of the custom_field table: a field definition owned by a company and placed at
 * zone, division, region, district and store levels by id, with its type, category, data source,
 * validation limits and soft-delete audit columns. EF Core neither reads nor writes properties
 * marked NotMapped, so the code that loads the entity must fill in those display names and
 * category ids. Scope then joins the names into a display path.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model.CustomFields;

[Table("custom_field")]
public class CustomField
{
    [Required][Key][Column("id")]
    public uint Id { get; set; }
    [Required][Column("company_id")][ForeignKey(nameof(CompanyId))]
    public uint CompanyId { get; set; }
    [Required][Column("zone_id")]
    public uint ZoneId { get; set; }
    [Required][Column("division_id")]
    public uint DivisionId { get; set; }
    [Required][Column("region_id")]
    public uint RegionId { get; set; }
    [Required][Column("district_id")]
    public uint DistrictId { get; set; }
    [Required][Column("store_id")]
    public uint StoreId { get; set; }
    [Required][Column("type_id")][ForeignKey("SysCustomFieldTypeId")]
    public uint TypeId { get; set; }
    [Required][Column("category_id")][ForeignKey("SysCustomFieldCategoryId")]
    public uint CategoryId { get; set; }
    [Required][Column("data_source_id")][ForeignKey("SysCustomFieldDataSourceId")]
    public uint DataSourceId { get; set; }
    [Required][Column("ds_option_category_id")]
    public uint DsOptionCategoryId { get; set; }
    [Required][Column("field_name")]
    public string FieldName { get; set; }
    [Required][Column("created_dt")]
    public DateTime CreatedDateTime { get; set; }
    [Required][Column("created_user_id")]
    public uint CreatedUserId { get; set; }
    /// <summary>
    /// Soft-delete flag, paired with the nullable DeleteDateTime and DeleteUserId below.
    /// DefaultValue only describes a default; a new instance holds false because that is the bool
    /// default.
    /// </summary>
    [Column("is_deleted")][DefaultValue(false)]
    public bool IsDeleted { get; set; }
    [Column("delete_dt")]
    public DateTime? DeleteDateTime { get; set; }
    [Column("delete_user_id")]
    public uint? DeleteUserId { get; set; }
    /// <summary>
    /// Each limit is nullable, so either end of a range can be left unset.
    /// </summary>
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
    /// Builds a path from whichever of the five names are non-empty, in zone-to-store order, joined
    /// with " / ". For ZoneName "East", DivisionName null and RegionName "North" it returns "East /
    /// North". Each later level adds its own separator, so an empty ZoneName with DivisionName
    /// "West" gives " / West". When all five names are null or empty it returns "Global".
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
