// Stand-in for the LMS API's workflow repository (001 IWorkflowRepository): the workflow rows, their
// event queue, activity log, attachments, details and assignment slots in the WorkflowStore.
using Newtonsoft.Json;
using Zenlaria.Database.Model;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Database.Repository.Workflow.Models;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;
using WorkflowRow = Zenlaria.Database.Repository.Workflow.Models.Workflow;
using WorkflowSlotRow = Zenlaria.Database.Repository.Workflow.Models.WorkflowAssignmentSlot;
using WorkflowAssignmentSlot = Zenlaria.Shared.Workflow.Models.WorkflowAssignmentSlot;

namespace LmsApi.WorkflowHost;

public class InMemoryWorkflowRepository : IWorkflowRepository
{
    private readonly WorkflowStore data;
    private readonly Store store;

    public InMemoryWorkflowRepository(WorkflowStore data, Store store)
    {
        this.data = data;
        this.store = store;
    }

    /// <summary>Rows leave and enter the store as copies, so a caller's changes count only once saved.</summary>
    private static T Copy<T>(T row) => row is null ? default : JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(row));

    public WorkflowRow Get(uint companyId, uint workflowId)
    {
        lock (data.Gate) return Copy(data.Workflows.FirstOrDefault(w => w.CompanyId == companyId && w.WorkflowId == workflowId));
    }

    public IEnumerable<WorkflowRow> GetForCustomer(uint companyId, uint customerId)
    {
        lock (data.Gate) return data.Workflows.Where(w => w.CompanyId == companyId && w.CustomerId == customerId).Select(Copy).ToList();
    }

    public WorkflowRow Create(uint companyId, UserId userId, WorkflowRow workflow)
    {
        lock (data.Gate)
        {
            var row = Copy(workflow);
            row.WorkflowId = data.NextId();
            row.CompanyId = companyId;
            data.Workflows.Add(row);
            return Copy(row);
        }
    }

    public WorkflowRow Update(uint companyId, UserId userId, WorkflowRow workflow)
    {
        lock (data.Gate)
        {
            var index = data.Workflows.FindIndex(w => w.CompanyId == companyId && w.WorkflowId == workflow.WorkflowId);
            if (index < 0)
            {
                throw new ArgumentException($"Workflow {workflow.WorkflowId} does not exist.");
            }
            data.Workflows[index] = Copy(workflow);
            return Copy(workflow);
        }
    }

    public WorkflowAttachment[] GetWorkflowAttachmentPoints(uint companyId, uint workflowId)
    {
        lock (data.Gate) return data.Attachments.Where(a => a.CompanyId == companyId && a.WorkflowId == workflowId).OrderBy(a => a.WorkflowAttachmentType).ThenBy(a => a.Priority).Select(Copy).ToArray();
    }

    public void UpdateWorkflowAttachmentPoints(uint companyId, uint workflowId, IEnumerable<WorkflowAttachment> workflowAttachments)
    {
        lock (data.Gate)
        {
            data.Attachments.RemoveAll(a => a.CompanyId == companyId && a.WorkflowId == workflowId);
            foreach (var attachment in workflowAttachments)
            {
                var row = Copy(attachment);
                row.WorkflowAttachmentId = data.NextId();
                row.CompanyId = companyId;
                row.WorkflowId = workflowId;
                data.Attachments.Add(row);
            }
        }
    }

    public List<WorkflowRow> GetAttachedWorkflows(uint companyId, WorkflowAttachmentType attachmentType, uint attachmentValue)
    {
        lock (data.Gate)
        {
            var ids = data.Attachments.Where(a => a.CompanyId == companyId && a.WorkflowAttachmentType == attachmentType && a.AttachmentId == attachmentValue).Select(a => a.WorkflowId).ToHashSet();
            return data.Workflows.Where(w => ids.Contains(w.WorkflowId)).Select(Copy).ToList();
        }
    }

    public WorkflowDetail GetDetail(uint workflowId, string name)
    {
        lock (data.Gate) return Copy(data.Details.FirstOrDefault(d => d.WorkflowId == workflowId && d.Key == name));
    }

    public WorkflowDetail AddDetail(uint companyId, UserId userId, WorkflowDetail detail)
    {
        lock (data.Gate)
        {
            data.Details.Add(Copy(detail));
            return detail;
        }
    }

    public WorkflowDetail UpdateDetail(uint companyId, UserId userId, WorkflowDetail detail)
    {
        lock (data.Gate)
        {
            data.Details.RemoveAll(d => d.WorkflowId == detail.WorkflowId && d.Key == detail.Key);
            data.Details.Add(Copy(detail));
            return detail;
        }
    }

    public void SetDetail(uint workflowId, uint companyId, UserId userId, string key, string stringValue, decimal? decimalValue, DateTime? datetimeValue)
    {
        var existing = GetDetail(workflowId, key);
        UpdateDetail(companyId, userId, new WorkflowDetail
        {
            WorkflowId = workflowId,
            Key = key,
            StringValue = stringValue,
            DecimalValue = decimalValue,
            DatetimeValue = datetimeValue,
            SortOrder = existing?.SortOrder,
        });
    }

    public void SetDetails(uint workflowId, uint companyId, UserId userId, List<WorkflowDetail> details)
    {
        lock (data.Gate)
        {
            data.Details.RemoveAll(d => d.WorkflowId == workflowId);
            data.Details.AddRange(details.Select(d => { var row = Copy(d); row.WorkflowId = workflowId; return row; }));
        }
    }

    public uint AddActivityLog(uint workflowId, uint companyId, DateTime eventDateUTC, UserId userId, Guid? componentGuid, string componentName, ActivityCategory activityCategory, string description, string? ipAddress)
    {
        lock (data.Gate)
        {
            var row = new WorkflowActivityLog
            {
                WorkflowActivityLogId = data.NextId(),
                WorkflowId = workflowId,
                CompanyId = companyId,
                EventDateUTC = eventDateUTC,
                UserId = userId?.Value,
                UserKind = userId?.Kind ?? UserKind.LoanManagementSystemUser,
                ComponentGuid = componentGuid,
                ComponentName = componentName,
                ActivityCategory = activityCategory,
                Entry = description,
                IpAddress = ipAddress,
            };
            data.Activity.Add(row);
            return row.WorkflowActivityLogId;
        }
    }

    public Task<WorkflowActivity[]> GetWorkflowActivity(uint companyId, uint workflowId, Guid? componentId)
    {
        List<WorkflowActivityLog> rows;
        lock (data.Gate)
        {
            rows = data.Activity.Where(a => a.CompanyId == companyId && a.WorkflowId == workflowId && (componentId == null || a.ComponentGuid == componentId))
                .OrderByDescending(a => a.EventDateUTC).ThenByDescending(a => a.WorkflowActivityLogId).ToList();
        }

        var users = store.Users();
        return Task.FromResult(rows.Select(a => new WorkflowActivity
        {
            WorkflowActivityLogId = a.WorkflowActivityLogId,
            CompanyId = a.CompanyId,
            WorkflowId = a.WorkflowId,
            EventDateUTC = a.EventDateUTC,
            VerentLMSUser = a.UserId is uint id && users.Find(id) is { } user ? user.Fullname : "System",
            ComponentGuid = a.ComponentGuid,
            ComponentName = a.ComponentName,
            ActivityCategory = a.ActivityCategory,
            Entry = a.Entry ?? string.Empty,
        }).ToArray());
    }

    public uint AddEventHistory(uint workflowId, uint companyId, DateTime eventDateUTC, uint? zenlariaLMSUserId, Guid? componentGuid, Guid? eventGuid, string? eventTypeName, string eventDetailsJSON, uint dataVersion)
    {
        lock (data.Gate)
        {
            var row = new WorkflowEventHistory
            {
                WorkflowEventHistoryId = data.NextId(),
                WorkflowId = workflowId,
                CompanyId = companyId,
                EventDateUTC = eventDateUTC,
                UserId = zenlariaLMSUserId,
                UserKind = zenlariaLMSUserId is null ? null : UserKind.LoanManagementSystemUser,
                ComponentGuid = componentGuid,
                EventGuid = eventGuid,
                EventTypeName = eventTypeName,
                EventDetailsJSON = eventDetailsJSON,
                DataVersion = dataVersion,
            };
            data.Events.Add(row);
            return row.WorkflowEventHistoryId;
        }
    }

    /// <summary>The oldest event of the workflow that nobody has claimed or finished, now claimed by processId.</summary>
    public WorkflowEventHistory ClaimNextUnprocessedEvent(uint companyId, uint? workflowId, string processId)
    {
        lock (data.Gate)
        {
            var next = data.Events
                .Where(e => e.CompanyId == companyId && (workflowId == null || e.WorkflowId == workflowId) && e.ProcessingId == null && e.ProcessingEndedOnUTC == null)
                .OrderBy(e => e.WorkflowEventHistoryId)
                .FirstOrDefault();
            if (next is null)
            {
                return null;
            }
            next.ProcessingId = processId;
            next.ProcessingStartedOnUTC = DateTime.UtcNow;
            return Copy(next);
        }
    }

    public void ReleaseProcessEvent(uint companyId, uint workflowEventHistoryId, string processId)
    {
        lock (data.Gate)
        {
            var row = data.Events.FirstOrDefault(e => e.CompanyId == companyId && e.WorkflowEventHistoryId == workflowEventHistoryId && e.ProcessingId == processId);
            if (row is not null)
            {
                row.ProcessingId = null;
                row.ProcessingStartedOnUTC = null;
            }
        }
    }

    public void FinishProcessEvent(uint companyId, uint workflowEventHistoryId, string processId, IEventResponse? response)
    {
        lock (data.Gate)
        {
            var row = data.Events.FirstOrDefault(e => e.CompanyId == companyId && e.WorkflowEventHistoryId == workflowEventHistoryId && e.ProcessingId == processId)
                ?? throw new InvalidOperationException($"Event {workflowEventHistoryId} is not claimed by {processId}.");
            row.ProcessingEndedOnUTC = DateTime.UtcNow;
            row.ResponseJson = response is null ? null : JsonConvert.SerializeObject(response);
        }
    }

    public WorkflowEventHistory? GetWorkflowEvent(uint companyId, uint workflowId, Guid eventGuid)
    {
        lock (data.Gate) return Copy(data.Events.LastOrDefault(e => e.CompanyId == companyId && e.WorkflowId == workflowId && e.EventGuid == eventGuid));
    }

    public void SaveFinishedEvent(uint companyId, uint workflowId, Guid? componentGuid, Guid eventId, DateTimeOffset timestamp, UserId userId, string? dataJson, string? dataTypeName, uint dataVersion)
    {
        lock (data.Gate)
        {
            data.Events.Add(new WorkflowEventHistory
            {
                WorkflowEventHistoryId = data.NextId(),
                CompanyId = companyId,
                WorkflowId = workflowId,
                ComponentGuid = componentGuid,
                EventGuid = eventId,
                EventDateUTC = timestamp.UtcDateTime,
                UserId = userId?.Value,
                UserKind = userId?.Kind,
                EventDetailsJSON = dataJson,
                EventTypeName = dataTypeName,
                DataVersion = dataVersion,
                ProcessingStartedOnUTC = timestamp.UtcDateTime,
                ProcessingEndedOnUTC = timestamp.UtcDateTime,
                ProcessingId = "finished",
            });
        }
    }

    public void SaveFieldValue(uint companyId, uint? customerId, uint userId, uint customField, string customFieldText)
    {
        lock (data.Gate)
        {
            data.CustomFieldValues.RemoveAll(v => v.CustomerId == (customerId ?? 0) && v.FieldId == customField);
            data.CustomFieldValues.Add((customerId ?? 0, customField, customFieldText));
        }
    }

    public WorkflowSlotRow[] CreateSlots(uint companyId, uint workflowId, IEnumerable<NewWorkflowAssignmentSlot> slots)
    {
        lock (data.Gate)
        {
            foreach (var slot in slots)
            {
                data.Slots.Add(new WorkflowSlotRow
                {
                    WorkflowAssignmentSlotId = data.NextId(),
                    WorkflowAssignmentSlotGuid = slot.WorkflowAssignmentSlotGuid == Guid.Empty ? Guid.NewGuid() : slot.WorkflowAssignmentSlotGuid,
                    CompanyId = companyId,
                    WorkflowId = workflowId,
                    TeamId = slot.TeamId,
                    Name = slot.Name,
                });
            }
        }
        return GetAssignmentSlots(companyId, workflowId);
    }

    public WorkflowSlotRow[] GetAssignmentSlots(uint companyId, uint workflowId)
    {
        lock (data.Gate) return data.Slots.Where(s => s.CompanyId == companyId && s.WorkflowId == workflowId).Select(Copy).ToArray();
    }

    /// <summary>The slots as the app shows them, with their team's and user's names.</summary>
    public static WorkflowAssignmentSlot[] ToAssignmentSlots(Store store, IEnumerable<WorkflowSlotRow> rows)
    {
        var teams = AdminEndpoints.Teams(store);
        var users = store.Users();
        return rows.Select(s => new WorkflowAssignmentSlot
        {
            SlotGuid = s.WorkflowAssignmentSlotGuid,
            Name = s.Name,
            TeamId = s.TeamId,
            TeamName = teams.Find(s.TeamId)?.Name,
            UserId = s.UserId,
            UserFullName = s.UserId is uint id ? users.Find(id)?.Fullname : null,
            IsAssigned = s.UserId is not null,
        }).ToArray();
    }

    public void AssignSlot(uint companyId, uint workflowId, Guid slotGuid, uint? userId)
    {
        lock (data.Gate)
        {
            var slot = data.Slots.FirstOrDefault(s => s.CompanyId == companyId && s.WorkflowId == workflowId && s.WorkflowAssignmentSlotGuid == slotGuid)
                ?? throw new ArgumentException($"Workflow {workflowId} has no slot {slotGuid}.");
            slot.UserId = userId;
        }
    }
}
