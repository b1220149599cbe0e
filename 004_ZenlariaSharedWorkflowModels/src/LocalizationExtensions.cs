using System.Linq;

namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// Extension methods for localization lists of <see cref="MultiLingualValue" />.
    /// </summary>
    /// <seealso cref="MultiLingualValue" />
    public static class LocalizationExtensions
    {
        /// <summary>
        /// Gets the value from the specified list of <paramref name="values" />.
        /// </summary>
        /// <param name="values">The list of <see cref="MultiLingualValue"/> containing the values to be extracted.
        /// This can be null, in which case an empty string will be returned.</param>
        /// <param name="cultureName">Name of the culture the value was localized for. This can be null, but must be
        /// provided to return a value.</param>
        /// <returns>The localized value for the specified <paramref name="cultureName" />. If either
        /// <paramref name="values"/> or <paramref name="cultureName" /> are null, an empty string
        /// is returned.</returns>
        public static string GetValue(this List<MultiLingualValue>? values, string? cultureName)
        {
            MultiLingualValue? match;
            string localizedValue = string.Empty;

            // A null or empty list, or a null or empty culture name, yields an empty string rather
            // than throwing.
            if (values != null && values.Count > 0 && !string.IsNullOrEmpty(cultureName))
            {
                // The culture comparison is an exact, case-sensitive ordinal match, so "en-US"
                // does not match "en-us". SingleOrDefault throws if the list holds two entries for
                // the same culture.
                match = values
                    .Where(v => v.CultureName.Equals(cultureName))
                    .SingleOrDefault();

                if (match != null)
                {
                    localizedValue = match.Value;
                }
            }

            return localizedValue;
        }
    }
}
