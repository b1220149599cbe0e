/*
 * Maps one custom_report_name row to this class, with Column attributes binding each property to a
 * column whose name can differ (Name is report_name, IsOnNavMenu is is_menu). The ReportType
 * navigation is tied to the type_id value, and both audit timestamps are nullable, so rows without
 * them still load.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zenlaria.Database.Model
{
    [Table("custom_report_name")]
    public class CustomReport
    {
        [Key]
        [Column("id")]
        public uint CustomReportId { get; set; }

        [Column("company_id")]
        public uint CompanyId { get; set; }

        [Column("category_id")]
        public uint CategoryId { get; set; }

        [Column("report_name")]
        public string Name { get; set; }

        [Column("description")]
        public string Description { get; set; }

        [Column("is_menu")]
        public bool IsOnNavMenu { get; set; }

        [Column("is_active")]
        public bool IsActive { get; set; }

        /// <summary>
        /// The status column is read as a short, not a bool, so every integer in the short range
        /// passes through unchanged whatever the property name suggests.
        /// </summary>
        [Column("status")]
        public short IsEnabled { get; set; }

        [Column("sort_id")]
        public uint SortOrder { get; set; }

        [Column("type_id")]
        public uint ReportTypeId { get; set; }

        [Column("region_id")]
        public int RegionId { get; set; }

        [Column("district_id")]
        public int DistrictId { get; set; }

        [Column("store_id")]
        public int StoreId { get; set; }

        [Column("created_user_id")]
        public uint CreatedByUserId { get; set; }

        [Column("created_date")]
        public DateTime? CreatedOn { get; set; }

        [Column("updated_user_id")]
        public uint LastUpdatedByUserId { get; set; }

        [Column("modified_date")]
        public DateTime? LastModifiedOn { get; set; }

        /// <summary>
        /// nameof binds the navigation to ReportTypeId, so renaming that property keeps the link
        /// intact; the type_id value and the loaded ReportType refer to the same row.
        /// </summary>
        [ForeignKey(nameof(ReportTypeId))]
        public virtual ReportType ReportType { get; set; }
    }
}
