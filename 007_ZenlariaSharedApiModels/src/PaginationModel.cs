/*
 * PagedRequest names a page and a page size; PagedResult echoes both with that page's items and
 * the overall total count.
 */
namespace Zenlaria.Shared.Api.Models
{
    public class PagedRequest
    {
        public int PageSize { get; set; }
        public int Page { get; set; }
    }

    public class PagedResult<TItem>
    {
        public int TotalCount { get; set; }
        public int PageSize { get; set; }
        public int Page { get; set; }
        public TItem[] Items { get; set; }
    }
}
