namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Contains the response of the request extended workflow slot user data.
    /// </summary>
    public class ExtendedSlotDataResponse
    {
        /// <summary>
        /// Acting User ID, is null when the response has no users, or unable to identify.
        /// </summary>
        public uint? ActingUserId { get; set; }

        /// <summary>
        /// Assigned User ID, is null when the response has no users, or unable to identify.
        /// </summary>
        public uint? AssignedUserId { get; set; }

        /// <summary>
        /// Supervisor IDs, if any, will be empty.
        /// </summary>
        public uint[] SupervisorUserIds { get; set; }

        /// <summary>
        /// Member IDs, if any, will be empty.
        /// </summary>
        public uint[] MemberUserIds { get; set; }
    }
}
