/*
 * One nullable label and value text pair, held in QueueItem.Details.
 */
namespace Zenlaria.Shared.Api.Models.RetailPortal;

public class QueueItemDetail
{
    public string? Label { get; set; }

    public string? Value { get; set; }
}
