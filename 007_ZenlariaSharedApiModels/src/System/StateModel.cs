using System.Text.Json.Serialization;

namespace Zenlaria.Shared.Api.Models.System
{
    /// <summary>
    /// A model for data about a state in the Zenlaria API
    /// </summary>
    public class StateModel
    {
        /// <summary>
        /// Unique numeric identifier for the state in the Zenlaria API
        /// </summary>
        public uint StateId { get; set; }

        /// <summary>
        /// Abbreviation of the state in the Zenlaria API
        /// </summary>
        public string Abbrev { get; set; } = string.Empty;

        /// <summary>
        /// Name of the state in the Zenlaria API
        /// </summary>
        public string State { get; set; } = string.Empty;
    }

    /// <summary>
    /// Wraps a list of states; Items starts as null rather than empty, so callers must check it
    /// before iterating.
    /// </summary>
    public class StateResult
    {
        /// <summary>
        /// Null until assigned, unlike the response models that create an empty list in their
        /// constructors.
        /// </summary>
        public List<StateModel> Items { get; set; } = null;
    }
}
