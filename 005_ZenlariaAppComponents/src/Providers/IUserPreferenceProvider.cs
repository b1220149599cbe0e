using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Providers
{
    /// <summary>
    /// Per-user preferences stored by name.
    /// </summary>
    public interface IUserPreferenceProvider
    {
        /// <summary>
        /// Retrieves the user preference value for the given <paramref name="name"/>
        /// </summary>
        Task<UserPreference> GetPreference(string name, CancellationToken cancellation = default);

        /// <summary>
        /// Saves the user preference.
        /// </summary>
        /// <param name="name">The preference name.</param>
        /// <param name="value">The preference value.</param>
        /// <param name="cancellation">The cancellation token.</param>
        Task<UserPreference> SetPreference(string name, string value, CancellationToken cancellation = default);
    }
}
