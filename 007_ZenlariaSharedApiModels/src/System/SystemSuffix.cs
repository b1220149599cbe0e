namespace Zenlaria.Shared.Api.Models.System
{
    /// <summary>
    /// A model for data about a suffix in the Zenlaria API
    /// </summary>
    public class SystemSuffix
    {
        /// <summary>
        /// Unique numeric identifier for the suffix in the Zenlaria API
        /// </summary>
        public uint SuffixId { get; set; }

        /// <summary>
        /// Name of the suffix in the Zenlaria API
        /// </summary>
        public string Suffix { get; set; }
    }

    /// <summary>
    /// A response holding suffixes from the Zenlaria API
    /// </summary>
    public class SystemSuffixResponse
    {
        /// <summary>
        /// The number of suffixes in the response
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// The suffixes in the response
        /// </summary>
        public List<SystemSuffix> Items { get; }

        /// <summary>
        /// Creates a response with an empty list of suffixes
        /// </summary>
        public SystemSuffixResponse()
        {
            // Items cannot be reassigned, so the list made here is the one every caller fills and
            // reads.
            Items = new List<SystemSuffix>();
        }
    }
}
