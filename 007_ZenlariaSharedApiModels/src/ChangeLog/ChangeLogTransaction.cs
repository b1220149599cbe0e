/*
 * Records one change transaction with its items, user and UTC time. Topic starts as null! and must
 * be assigned before it is read.
 */
namespace Zenlaria.Shared.Api.Models.ChangeLog;

public class ChangeLogTransaction
{
    public Guid Id { get; set; }

    public uint CompanyId { get; set; }

    public uint UserId { get; set; }

    public string UserName { get; set; } = string.Empty;

    public string Topic { get; set; } = null!;

    public uint? RecordId { get; set; }

    public List<ChangeLogTransactionItem> Items { get; set; } = new();

    public DateTime TransactionDateTimeUtc { get; set; }
}
