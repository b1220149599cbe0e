using Zenlaria.Shared.Api.Models.System.CustomFields;

namespace Zenlaria.App.Components.Providers;

/// <summary>
/// Manages interactions related to custom fields.
/// </summary>
public interface ICustomFieldProvider
{
    /// <summary>
    /// Gets a list of custom fields for the provided category IDs and indicates that they shoud be available for customer search.
    /// </summary>
    /// <param name="categoryIds">Ids of categories from which custom fields should be retrieved.</param>
    /// <returns>A list of custom fields.</returns>
    Task<List<CustomFieldEntryModel>> GetCustomFieldsForSearch(uint[] categoryIds);
}
