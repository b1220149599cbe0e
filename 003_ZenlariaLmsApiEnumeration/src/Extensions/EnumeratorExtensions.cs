/*
 * Extension helpers: one reads an enum value's Description attribute text and falls back to the
 * value's name, and the other drains an async sequence into a list while honouring cancellation.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace Zenlaria.Lms.Api.Enumeration.Extensions;

[ExcludeFromCodeCoverage]
public static class EnumeratorExtensions
{
    public static string? GetDescription<T>(this T source)
    {
        if (source.GetType().IsEnum is false)
        {
            throw new InvalidEnumArgumentException("The type of source is not enumerator.");
        }

        // The member is looked up by name, so a combined flags value or an undefined number finds
        // no member, and its ToString text is returned instead.
        return source.GetType().GetMember(source.ToString()).FirstOrDefault()?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? source.ToString();
    }

    public static async ValueTask<List<TSource>> ToListAsync<TSource>(this IAsyncEnumerable<TSource> source, CancellationToken cancellationToken)
    {
        var list = new List<TSource>();
        // Items are added in arrival order, and cancellation surfaces through the enumerator.
        await foreach (var item in source.WithCancellation(cancellationToken))
        {
            list.Add(item);
        }
        return list;
    }
}
