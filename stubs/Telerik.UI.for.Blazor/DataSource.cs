// Stand-in for Telerik UI for Blazor: the Telerik.DataSource request, filter and sort types, and
// the in-memory filtering/sorting the grid applies with them.
using System.Collections;
using System.Collections.ObjectModel;
using System.Globalization;
using Telerik.Blazor.Components;

namespace Telerik.DataSource
{
    public enum FilterOperator
    {
        IsEqualTo, IsNotEqualTo, IsLessThan, IsLessThanOrEqualTo, IsGreaterThan, IsGreaterThanOrEqualTo,
        StartsWith, EndsWith, Contains, DoesNotContain, IsNull, IsNotNull, IsEmpty, IsNotEmpty
    }

    public enum ListSortDirection { Ascending, Descending }

    public enum FilterCompositionLogicalOperator { And, Or }

    public interface IFilterDescriptor
    {
        /// <summary>
        /// Filters in this stub test each item in memory through Matches, whereas Telerik's filter
        /// descriptors build a LINQ filter expression instead.
        /// </summary>
        bool Matches(object item);
    }

    public class FilterDescriptor : IFilterDescriptor
    {
        public FilterDescriptor() { }

        public FilterDescriptor(string member, FilterOperator filterOperator, object filterValue)
        {
            Member = member;
            Operator = filterOperator;
            Value = filterValue;
        }

        public string Member { get; set; }
        public Type MemberType { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get; set; }

        public bool Matches(object item)
        {
            var actual = ItemReader.GetValue(item, Member);
            var text = Convert.ToString(actual, CultureInfo.CurrentCulture) ?? string.Empty;
            var wanted = Convert.ToString(Value, CultureInfo.CurrentCulture) ?? string.Empty;
            int Compare() => actual is IComparable comparable && Value != null
                ? comparable.CompareTo(Convert.ChangeType(Value, actual.GetType(), CultureInfo.CurrentCulture))
                : string.Compare(text, wanted, StringComparison.CurrentCultureIgnoreCase);
            return Operator switch
            {
                FilterOperator.IsEqualTo => Equals(actual, Value) || (actual != null && Value != null && Compare() == 0),
                FilterOperator.IsNotEqualTo => !(Equals(actual, Value) || (actual != null && Value != null && Compare() == 0)),
                FilterOperator.IsLessThan => actual != null && Compare() < 0,
                FilterOperator.IsLessThanOrEqualTo => actual != null && Compare() <= 0,
                FilterOperator.IsGreaterThan => actual != null && Compare() > 0,
                FilterOperator.IsGreaterThanOrEqualTo => actual != null && Compare() >= 0,
                FilterOperator.StartsWith => text.StartsWith(wanted, StringComparison.CurrentCultureIgnoreCase),
                FilterOperator.EndsWith => text.EndsWith(wanted, StringComparison.CurrentCultureIgnoreCase),
                FilterOperator.Contains => text.Contains(wanted, StringComparison.CurrentCultureIgnoreCase),
                FilterOperator.DoesNotContain => !text.Contains(wanted, StringComparison.CurrentCultureIgnoreCase),
                FilterOperator.IsNull => actual == null,
                FilterOperator.IsNotNull => actual != null,
                FilterOperator.IsEmpty => text.Length == 0,
                FilterOperator.IsNotEmpty => text.Length > 0,
                _ => true,
            };
        }
    }

    public class FilterDescriptorCollection : Collection<IFilterDescriptor>
    {
    }

    public class CompositeFilterDescriptor : IFilterDescriptor
    {
        public FilterCompositionLogicalOperator LogicalOperator { get; set; }
        public FilterDescriptorCollection FilterDescriptors { get; set; } = new();

        public bool Matches(object item)
            => FilterDescriptors.Count == 0
               || (LogicalOperator == FilterCompositionLogicalOperator.And
                   ? FilterDescriptors.All(f => f.Matches(item))
                   : FilterDescriptors.Any(f => f.Matches(item)));
    }

    public class SortDescriptor
    {
        public string Member { get; set; }
        public ListSortDirection SortDirection { get; set; }
    }

    public class DataSourceRequest
    {
        public int Page { get; set; } = 1;
        public int PageSize { get; set; }
        public IList<SortDescriptor> Sorts { get; set; } = new List<SortDescriptor>();
        public IList<IFilterDescriptor> Filters { get; set; } = new List<IFilterDescriptor>();

        public override string ToString()
            => $"Page={Page}; PageSize={PageSize}; Sorts={string.Join(",", Sorts.Select(s => $"{s.Member} {s.SortDirection}"))}; Filters={Filters.Count}";
    }

    /// <summary>Applies filters and sorts to in-memory data.</summary>
    internal static class DataSourceQuery
    {
        public static IEnumerable<T> Apply<T>(IEnumerable<T> data, IEnumerable<IFilterDescriptor> filters, IEnumerable<SortDescriptor> sorts)
        {
            var result = data ?? Enumerable.Empty<T>();
            foreach (var filter in filters ?? Enumerable.Empty<IFilterDescriptor>())
            {
                result = result.Where(item => filter.Matches(item));
            }
            IOrderedEnumerable<T> ordered = null;
            foreach (var sort in sorts ?? Enumerable.Empty<SortDescriptor>())
            {
                Func<T, object> key = item => ItemReader.GetValue(item, sort.Member);
                var comparer = Comparer<object>.Create(CompareValues);
                ordered = ordered == null
                    ? (sort.SortDirection == ListSortDirection.Ascending ? result.OrderBy(key, comparer) : result.OrderByDescending(key, comparer))
                    : (sort.SortDirection == ListSortDirection.Ascending ? ordered.ThenBy(key, comparer) : ordered.ThenByDescending(key, comparer));
            }
            return ordered ?? result;
        }

        private static int CompareValues(object x, object y)
        {
            if (x == null || y == null)
            {
                return x == null ? (y == null ? 0 : -1) : 1;
            }
            if (x is IComparable comparable && x.GetType() == y.GetType())
            {
                return comparable.CompareTo(y);
            }
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
