namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defines a state.
    /// </summary>
    [Serializable]
    public class State
    {
        /// <summary>
        /// Defines the identifier of the state.
        /// </summary>
        public uint StateId { get; set; }
        /// <summary>
        /// Defines the state abbreviation.
        /// </summary>
        public string Abbrev { get; set; } = string.Empty;
        /// <summary>
        /// Defines the state name.
        /// </summary>
        public string Name { get; set; } = string.Empty;
    }
}
