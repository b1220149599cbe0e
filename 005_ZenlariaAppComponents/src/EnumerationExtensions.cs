/*
 * Turns enum values into display text, preferring each member's Description attribute and
 * splitting flag combinations into their named members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Zenlaria.App.Components;

public static class EnumerationExtensions
{
    public static string GetDescription(this Enum self)
    {
        // A combined value such as "A, B" matches no field, so field is null and the plain name is
        // returned.
        var field = self.GetType().GetField(self.ToString());
        var attributes = (DescriptionAttribute[])field?.GetCustomAttributes(typeof(DescriptionAttribute),
            false);
        return attributes?.Length > 0 ? attributes[0].Description : self.ToString();
    }

    public static IEnumerable<T> GetFlags<T>(this T self)
        where T : Enum
    {
        return Enum.GetValues(self.GetType())
            .Cast<Enum>()
            .Where(x => self.HasFlag(x) && (!x.Equals(Enum.ToObject(x.GetType(), 0)) || x.Equals(self)))
            .Cast<T>();
    }

    public static string GetFlagDescriptions(this Enum self, string seperator = ", ")
    {
        var descriptionList = self.GetFlags().Select(x => x.GetDescription());
        return string.Join(seperator, descriptionList);
    }
}
