using System;

namespace Zenlaria.Shared.Api.Models.CustomerPortal.Store
{
    /// <summary>
    /// <see cref="StoreCardHours"/> represents a single storefront's "hours of operation",
    /// used in Store Card applications and other areas of the Portal to see hours for visiting stores.
    /// </summary>
    public class StoreCardHours
    {
        /// <summary>
        /// Day of week as enum (note sunday == 0)
        /// </summary>
        public DayOfWeek WeekDay { get; set; }

        /// <summary>
        /// Hour store opens in military time
        /// </summary>
        public int? OpenMilitaryHour { get; set; }

        /// <summary>
        /// Minutes store opens past the hour
        /// </summary>
        public int? OpenMinutes { get; set; }

        /// <summary>
        /// Hour store closes
        /// </summary>
        public int? CloseMilitaryHour { get; set; }

        /// <summary>
        /// Minutes store closes past the hour
        /// </summary>
        public int? CloseMinutes { get; set; }
    }
}
