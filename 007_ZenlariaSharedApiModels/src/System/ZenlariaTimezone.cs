namespace Zenlaria.Shared.Api.Models.System
{
    /// <summary>
    /// The model for a timezone in Zenlaria
    /// </summary>
    public class ZenlariaTimezone
    {
        /// <summary>
        /// The id of the timezone in the Zenlaria API
        /// </summary>
        public long ZenlariaTimezoneId { get; set; }

        /// <summary>
        /// The name of the timezone in the Zenlaria API
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The UTC offset of the timezone in the Zenlaria API
        /// </summary>
        public int? UtcOffset { get; set; }

        /// <summary>
        /// The import name of the timezone in the Zenlaria API
        /// </summary>
        public string ImportName { get; set; }

        /// <summary>
        /// The timezone info id of the timezone in the Zenlaria API
        /// </summary>
        public string TimeZoneInfoId { get; set; }
    }
}
