/*
 * Packages one page of change-log transactions with a list of users, scoped by company, topic and
 * an optional record id. Both lists start empty, not null, unless they are reassigned.
 */
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.Shared.Api.Models.ChangeLog;

public class ChangeLog
{
    public List<ChangeLogTransaction> Transactions { get; set; } = new();

    public List<ApiUser> Users { get; set; } = new();

    public uint CompanyId { get; set; }

    public ChangeLogTopic Topic { get; set; }

    public uint? RecordId { get; set; }

    public int Page { get; set; }

    public int PageSize { get; set; }

    public uint TotalItems { get; set; }
}
