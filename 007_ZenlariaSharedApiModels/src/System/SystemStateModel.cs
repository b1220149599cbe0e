using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.System
{
    /// <summary>
    /// A model for data about a state in the Zenlaria API
    /// </summary>
    public class SystemStateModel
    {
        /// <summary>
        /// Unique numeric identifier for the state in the Zenlaria API
        /// </summary>
        public uint StateId { get; set; }

        /// <summary>
        /// Abbreviation of the state in the Zenlaria API
        /// </summary>
        public string Abbrev { get; set; }

        /// <summary>
        /// Name of the state in the Zenlaria API
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// State flag indicating if the state is the default in the Zenlaria API
        /// </summary>
        public bool Def { get; set; }

        /// <summary>
        /// State tax rate in the Zenlaria API
        /// </summary>
        public double Tax { get; set; }
    }

    /// <summary>
    /// A response holding states from the Zenlaria API
    /// </summary>
    public class SystemStateResponseModel
    {
        /// <summary>
        /// The number of states in the response
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// The states in the response
        /// </summary>
        public List<SystemStateModel> Items { get; }

        /// <summary>
        /// Creates a response with an empty list of states
        /// </summary>
        public SystemStateResponseModel()
        {
            // Items is get-only, so this constructor is the only place the list is created; Count
            // is set separately and is not derived from it.
            Items = new List<SystemStateModel>();
        }
    }
}
