/*
 * One workflow history event: a UTC timestamp, an optional user, optional component and event
 * Guids, a type name, event details and response as raw JSON strings, and a data version.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Workflow;

public class WorkflowEvent
{
    public uint WorkflowEventHistoryId { get; set; }
    public uint CompanyId { get; set; }
    public uint WorkflowId { get; set; }
    public DateTime EventDateUTC { get; set; }
    public uint? MibevanLMSUserId { get; set; }
    public Guid? ComponentGuid { get; set; }
    public Guid? EventGuid { get; set; }
    public string EventTypeName { get; set; }
    public string EventDetailsJSON { get; set; }
    public string ResponseJson { get; set; }
    public uint DataVersion { get; set; }
}
