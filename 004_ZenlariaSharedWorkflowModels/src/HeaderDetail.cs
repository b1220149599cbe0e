namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// Represents header detail information for the workflow
    /// </summary>
    public class HeaderDetail
    {
        /// <summary>
        /// The configuration of how the header detail value should be retrieved/calculated.
        /// </summary>
        public IHeaderDetailItem Configuration { get; set; }

        /// <summary>
        /// The label for the header detail item
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// The value for the header detail item
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Supports format types of "Currency", "Number", "Percent" and "Date"
        /// </summary>
        public string? FormatType { get; set; }
    }
}
