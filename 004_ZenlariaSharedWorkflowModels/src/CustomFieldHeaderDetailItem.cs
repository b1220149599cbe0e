using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Workflow.Models;

/// <summary>
/// Represents the information needed to retrieve a custom field for header details.
/// </summary>
public class CustomFieldHeaderDetailItem : IHeaderDetailItem
{
    /// <summary>
    /// The category of custom field to retrieve the value for.
    /// </summary>
    public CustomFieldCategory CustomFieldCategory { get; set; }

    /// <summary>
    /// The unique identifier of the custom field.
    /// </summary>
    public uint CustomFieldId { get; set; }

    /// <summary>
    /// The name of the custom field for displaying in the workflow step header detail.
    /// </summary>
    public string DisplayName { get; set; } = string.Empty;

    /// <summary>
    /// The representation of this instance used for uniquely identifying the header detail information.
    /// </summary>
    public int DisplayKey
    {
        // Combines category, ID and display name into one key, so two items with the same field
        // but different display names get different keys. The key is only as stable as
        // string.GetHashCode, which in .NET is randomized per process, so it must not be persisted
        // or compared across processes.
        get
        {
            // Unchecked lets the multiply-and-add wrap around on overflow instead of throwing; a
            // wrapped value is still a usable key.
            unchecked
            {
                // take some arbitrary numbers to multiply and combine the category and ID values
                int multiplier = 31;

                int hash = 1;
                hash = hash * multiplier + CustomFieldCategory.GetHashCode();
                hash = hash * multiplier + CustomFieldId.GetHashCode();
                hash = hash * multiplier + DisplayName.GetHashCode();

                return hash;
            }
        }
    }
}
