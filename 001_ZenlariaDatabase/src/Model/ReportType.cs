using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// Represents a report type (used for configuring what user roles
    /// have permissions to run reports)
    /// </summary>
    [Table("report_type")]
    [ExcludeFromCodeCoverage]
    public class ReportType
    {
        #region Properties

        /// <summary>
        /// The unique identifier of the report type
        /// </summary>
        [Column("id")]
        public uint ReportTypeId { get; set; }

        /// <summary>
        /// Unique identifier of the loan type
        /// </summary>
        [Column("sys_type_id")]
        public short SystemLoanTypeId { get; set; }

        /// <summary>
        /// An alphabetical code that represents the report type
        /// </summary>
        [Column("code")]
        public string ReportCode { get; set; }

        /// <summary>
        /// The name used to identify the report type
        /// </summary>
        [Column("type")]
        public string Name { get; set; }

        /// <summary>
        /// An (html populated) description of the report type
        /// </summary>
        [Column("description")]
        public string Description { get; set; }

        /// <summary>
        /// An image URL that represents the report type in the menu system
        /// </summary>
        [Column("image_url")]
        public string ZenlariaLMSImageURL { get; set; }

        /// <summary>
        /// Identifies if the report type is enabled across the Zenlaria
        /// platform of lenders.
        /// </summary>
        [Column("status")]
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Identifies if the report type is configured for the ZenlariaLMS
        /// internal report menu system
        /// </summary>
        [Column("config_ecash")]
        public bool IsConfiguredZenlariaLMS { get; set; }

        /// <summary>
        /// Identifies if the report type is configured for the eLoan 
        /// report system
        /// </summary>
        [Column("config_eloan")]
        public bool IsConfiguredeLoan { get; set; }

        /// <summary>
        /// This sort order relates to the order in which the categories
        /// should show up in the Menu-Bar widget drop-down for the user
        /// </summary>
        [Column("sort_id")]
        public int? SortOrder { get; set; }
        #endregion
    }

    /// <summary>
    /// Represents the report types the selected user roles
    /// have permission to run
    /// </summary>
    [Table("report_type_role_link")]
    [ExcludeFromCodeCoverage]
    public class ReportTypeRoleLink
    {
        #region Properties

        /// <summary>
        /// The unique identifier of the report type to role link
        /// </summary>
        [Key]
        [Column("id")]
        public uint ReportTypeRoleLinkId { get; set; }

        /// <summary>
        /// The unique identifier of the company
        /// </summary>
        [Column("company_id")]
        public uint CompanyId { get; set; }

        /// <summary>
        /// The unique identifier of the user role
        /// </summary>
        [Column("role_id")]
        public uint UserRoleId { get; set; }

        /// <summary>
        /// The unique identifier of the report type
        /// </summary>
        [Column("report_type_id")]
        public uint ReportTypeId { get; set; }
        #endregion
    }
}
