namespace Zenlaria.Shared.Api.Models.System
{
    /// <summary>
    /// A model for data about a marital status in the Zenlaria API
    /// </summary>
    public class SystemMaritalStatus
    {
        /// <summary>
        /// Unique numeric identifier for the marital status in the Zenlaria API
        /// </summary>
        public uint MaritalStatusId { get; set; }

        /// <summary>
        /// Name of the marital status in the Zenlaria API
        /// </summary>
        public string MaritalStatusType { get; set; }
    }

    /// <summary>
    /// A response holding marital statuses from the Zenlaria API
    /// </summary>
    public class SystemMaritalStatusResponse
    {
        /// <summary>
        /// The number of marital statuses in the response
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// The marital statuses in the response
        /// </summary>
        public List<SystemMaritalStatus> Items { get; }

        /// <summary>
        /// Creates a response with an empty list of marital statuses
        /// </summary>
        public SystemMaritalStatusResponse()
        {
            // The list is created here because Items has no setter, so it is never null and
            // callers add to it instead of replacing it.
            Items = new List<SystemMaritalStatus>();
        }
    }
}
