using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Zenlaria.Database.Model
{
    /// <summary>
    /// One row per system time zone, linked to the .NET TimeZoneInfo id that is used for
    /// conversions.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [Table("timezone")]
    public class ZenlariaTimeZone
    {
        /// <summary>
        /// Zenlaria system timezone identity column.
        /// </summary>
        [Key]
        [Required]
        [Column("id")]
        public uint ZenlariaTimezoneId { get; set; }  

        /// <summary>
        /// Timezone name. For Example: (GMT-06:00) Central Time (US & Canada).
        /// </summary>
        [Column("name")]
        public string? Name { get; set; }

        /// <summary>
        /// Zenlaria system timezone UTC offset.
        /// </summary>
        [Column("utc_offset")]
        public int? UtcOffset { get; set; }

        /// <summary>
        /// Zenlaria system timezone import name.
        /// </summary>
        [Column("import_name")]
        public string? ImportName { get; set; }

        /// <summary>
        /// .NET TimeZoneInfo.Id value. For Example: Central Standard Time.
        /// </summary>
        [Column("timezoneinfo_id")]
        public string? TimeZoneInfoId { get; set; }
    }
}
