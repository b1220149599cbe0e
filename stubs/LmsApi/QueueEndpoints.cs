// Stand-in for the LMS API's activity queue (stored items plus the customers' open appointments,
// with their assignment slots), loans, the disbursement (funding) queue with partner payment
// batches, and store loan models.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;
using Telerik.FontIcons;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Loan;
using Zenlaria.Shared.Api.Models.ActivityQueue;
using Zenlaria.Shared.Api.Models.Loan;

namespace LmsApi;

/// <summary>An action of a queue item: the action-data class it runs (Kind) and its arguments.</summary>
public class QueueAction
{
    public string Title { get; set; }
    public FontIcon? Icon { get; set; }
    public string Kind { get; set; }
    public JObject Arguments { get; set; }
}

/// <summary>A stored activity-queue item.</summary>
public class QueueRecord
{
    public uint Id { get; set; }
    public ActivityTopic Topic { get; set; }
    public uint TopicItemId { get; set; }
    public uint? CustomerId { get; set; }
    public DateTime? CreationDate { get; set; }
    public string Title { get; set; }
    public uint Priority { get; set; }
    public FontIcon? TitleIcon { get; set; }
    public Dictionary<string, ActivityDetailValue> Details { get; set; } = new();
    public List<ActivityAssignmentSlot> Slots { get; set; } = new();
    public List<QueueAction> Actions { get; set; } = new();
    public List<ActivityQueueItemTag> Tags { get; set; } = new();
    public string CapColor { get; set; } = "orange";
    public bool IsClosed { get; set; }
}

/// <summary>
/// Where the activity queue takes its Workflow items from: the workflow host may set both (its
/// workflows with their assignment slots); until then stored Workflow items are used.
/// </summary>
public class WorkflowQueueSource
{
    public Func<uint, IEnumerable<QueueRecord>> Items { get; set; }
    public Func<uint, uint, Guid?, uint?, bool> Assign { get; set; }
}

public class PaymentBatchRecord
{
    public uint Id { get; set; }
    public uint PartnerId { get; set; }
    public uint[] LoanFundingQueueIds { get; set; }
    public uint UserId { get; set; }
    public DateTime CreatedUtc { get; set; }
}

public static class QueueEndpoints
{
    public static Table<QueueRecord> QueueItems(Store s) => s.Table<QueueRecord>("activityQueue");
    public static Table<DisbursementQueueItem> Disbursements(Store s) => s.Table<DisbursementQueueItem>("disbursements", nameof(DisbursementQueueItem.LoanFundingQueueId));
    public static Table<PaymentBatchRecord> PaymentBatches(Store s) => s.Table<PaymentBatchRecord>("paymentBatches");
    public static List<FundingQueueStatus> FundingStatuses(Store s) => s.Value<List<FundingQueueStatus>>("fundingQueueStatuses");

    private const string ActionsNamespace = "Zenlaria.Shared.Api.Models.Actions";

    /// <summary>The customers' open appointments, each an Appointment item with one slot.</summary>
    private static IEnumerable<QueueRecord> AppointmentItems(Store s, uint companyId) => CustomerSectionEndpoints.Appointments(s)
        .Where(a => a.CompanyId == companyId && a.ApptKept != true && !a.NotKept)
        .Select(a =>
        {
            var user = a.UserId is null ? null : s.Users().Find(a.UserId.Value);
            return new QueueRecord
            {
                Topic = ActivityTopic.Appointment,
                TopicItemId = a.Id,
                CustomerId = a.CustomerId,
                CreationDate = a.ApptDate,
                Title = a.Subject ?? "Appointment",
                Priority = 2,
                TitleIcon = FontIcon.Calendar,
                Details = new() { ["Date"] = new ActivityDetailValue { Value = a.ApptDate?.ToString("g") ?? string.Empty }, ["Notes"] = new ActivityDetailValue { Value = a.Notes ?? string.Empty } },
                Slots = new() { new ActivityAssignmentSlot { SlotGuid = SlotGuidOf(a.Id), Name = "Owner", UserId = user?.Id, UserFullName = user?.Fullname, IsAssigned = user is not null } },
                Actions = new() { new QueueAction { Title = "Open customer", Icon = FontIcon.User, Kind = "OpenCustomer", Arguments = new JObject { ["CustomerId"] = a.CustomerId } } },
                CapColor = "blue",
            };
        });

    private static Guid SlotGuidOf(uint appointmentId) => new((int)appointmentId, 0, 0, new byte[8]);

    /// <summary>
    /// The slot with what the user may do with it: a team's members take it, its supervisors give it
    /// to others; a slot of no team (an appointment's owner) any user may take or give.
    /// </summary>
    private static ActivityAssignmentSlot ForUser(Store s, UserRecord user, ActivityAssignmentSlot slot)
    {
        var copy = Json.Copy<ActivityAssignmentSlot>(slot);
        (copy.CanAssignToSelf, copy.CanAssignToOthers) = slot.TeamId == 0 ? (true, true) : AdminEndpoints.SlotRights(AdminEndpoints.Teams(s).Find(slot.TeamId), user.Id);
        return copy;
    }

    private static List<QueueRecord> Queue(Store s, WorkflowQueueSource workflows, uint companyId)
        => QueueItems(s).Where(q => !q.IsClosed && (workflows.Items is null || q.Topic != ActivityTopic.Workflow))
            .Concat(workflows.Items?.Invoke(companyId) ?? Enumerable.Empty<QueueRecord>())
            .Concat(AppointmentItems(s, companyId))
            .OrderByDescending(q => q.Priority).ThenBy(q => q.CreationDate).ToList();

    /// <summary>
    /// The item as the app reads it; each action's arguments carry "$type" naming their class,
    /// because the app picks the action to run from the arguments' runtime type.
    /// </summary>
    private static JObject ToItem(Store s, UserRecord user, QueueRecord q)
    {
        var customer = q.CustomerId is null ? null : CustomerEndpoints.Customers(s).Find(q.CustomerId.Value);
        var item = JObject.FromObject(new ActivityQueueItem
        {
            Topic = q.Topic, TopicItemId = q.TopicItemId, CustomerId = q.CustomerId, CustomerName = customer is null ? string.Empty : $"{customer.FirstName} {customer.LastName}",
            CreationDate = q.CreationDate, Title = q.Title, Priority = q.Priority, TitleIcon = q.TitleIcon, Details = q.Details, Slots = q.Slots.Select(x => ForUser(s, user, x)).ToArray(),
            Tags = q.Tags.ToArray(), CapColor = q.CapColor,
        }, Json.Serializer);
        item["ActionItems"] = new JArray(q.Actions.Select(a =>
        {
            var arguments = new JObject { ["$type"] = $"{ActionsNamespace}.{a.Kind}, Zenlaria.Shared.Api.Models" };
            arguments.Merge(a.Arguments);
            return new JObject { ["Title"] = a.Title, ["Icon"] = a.Icon is null ? null : (int)a.Icon, ["Arguments"] = arguments };
        }));
        return item;
    }

    /// <summary>Puts the user (none: unassigns) on the slot (or the first open one) of a queue item; false when there is none.</summary>
    private static bool Assign(Store s, WorkflowQueueSource workflows, uint companyId, ActivityTopic topic, uint topicItemId, Guid? slotGuid, uint? userId)
    {
        if (topic == ActivityTopic.Workflow && workflows.Assign is not null) return workflows.Assign(companyId, topicItemId, slotGuid, userId);
        lock (s.Gate)
        {
            var user = userId is null ? null : s.Users().Find(userId.Value);
            if (topic == ActivityTopic.Appointment)
            {
                var appointment = CustomerSectionEndpoints.Appointments(s).Find(topicItemId);
                if (appointment is null) return false;
                appointment.UserId = user?.Id;
                return true;
            }
            var item = QueueItems(s).Where(q => q.Topic == topic && q.TopicItemId == topicItemId).FirstOrDefault();
            var slot = item?.Slots.FirstOrDefault(x => slotGuid is null ? !x.IsAssigned : x.SlotGuid == slotGuid);
            if (slot is null) return false;
            slot.UserId = user?.Id;
            slot.UserFullName = user?.Fullname;
            slot.IsAssigned = user is not null;
            return true;
        }
    }

    public static void Map(WebApplication app)
    {
        app.MapGet("/api/activityqueue/{page}/{pageSize}", (int page, int pageSize, HttpContext c, Store s, WorkflowQueueSource w) =>
        {
            var user = Tokens.CurrentUser(c);
            var queue = Queue(s, w, user.CompanyId);
            var paged = Paging.Page(queue, page, pageSize);
            return Json.Ok(new JObject { ["Count"] = queue.Count, ["Queue"] = new JArray(paged.Items.Select(q => ToItem(s, user, q))) });
        });
        app.MapPost("/api/activityqueue/assign/next", (HttpContext c, Store s, WorkflowQueueSource w) =>
        {
            var user = Tokens.CurrentUser(c);
            var next = Queue(s, w, user.CompanyId).SelectMany(q => q.Slots.Where(x => !x.IsAssigned && ForUser(s, user, x).CanAssignToSelf).Select(x => (Item: q, Slot: x))).FirstOrDefault();
            if (next.Item is null) return Results.NotFound();
            Assign(s, w, user.CompanyId, next.Item.Topic, next.Item.TopicItemId, next.Slot.SlotGuid, user.Id);
            return Results.Ok();
        });
        app.MapPost("/api/activityqueue/assign/{topic}/{topicItemId}/{slotGuid?}", (string topic, uint topicItemId, Guid? slotGuid, uint? userId, HttpContext c, Store s, WorkflowQueueSource w) =>
        {
            var parsed = Enum.TryParse<ActivityTopic>(topic, true, out var t) ? t : ActivityTopic.None;
            return Assign(s, w, Tokens.CurrentUser(c).CompanyId, parsed, topicItemId, slotGuid, userId) ? Results.Ok() : Results.NotFound();
        });

        app.MapGet("/api/loan/disbursements", (Store s) => Json.Ok(Disbursements(s).Where(d => !(FundingStatuses(s).FirstOrDefault(f => f.FundingQueueStatusId == d.FundingQueueStatus)?.IsComplete ?? false))
            .OrderBy(d => d.FundingQueueCreationDate).ToList()));
        app.MapGet("/api/loan/fundingqueuestatuses", (Store s) => Json.Ok(FundingStatuses(s).ToArray()));
        // A batch pays the selected disbursements of one partner: they take the first complete status and leave the queue.
        app.MapPost("/api/loan/disbursements/createbatch", async (HttpContext c, Store s) =>
        {
            var request = await Json.Body<CreatePartnerPaymentBatchRequest>(c.Request);
            var ids = request?.LoanFundingQueueIds ?? Array.Empty<uint>();
            var items = Disbursements(s).Where(d => ids.Contains(d.LoanFundingQueueId) && (d.RetailPortalPartnerId ?? 0) == request.PartnerId);
            if (ids.Length == 0 || items.Count != ids.Length) return Results.BadRequest("Every disbursement must belong to the partner.");
            var paid = FundingStatuses(s).First(f => f.IsComplete);
            var batch = new PaymentBatchRecord { PartnerId = request.PartnerId, LoanFundingQueueIds = ids, UserId = Tokens.CurrentUser(c).Id, CreatedUtc = DateTime.UtcNow };
            var id = PaymentBatches(s).Save(batch);
            foreach (var item in items)
            {
                item.FundingQueueStatus = paid.FundingQueueStatusId;
                item.FundingQueueStatusUpdateDate = item.DisbursementCompletedOn = DateTime.Now;
            }
            return Results.Text(id.ToString());
        });

        app.MapGet("/api/loan/{customerId}/{includeInactive:bool}", (uint customerId, bool includeInactive, Store s) =>
            Json.Ok(CustomerEndpoints.Loans(s).Where(l => l.CustomerId == customerId && (includeInactive || l.Balance > 0)).Select(l => new LoanListItem
            {
                TransHdrId = l.HdrId, CustomerId = l.CustomerId, PublicLoanId = l.LoanId, Balance = l.Balance, LoanStatus = (LoanStatus)l.StatusId,
                LoanModelName = l.LoanModelName,
            }).ToList()));
        app.MapGet("/api/loan/{companyId:int}/{customerId:int}", (uint companyId, uint customerId, Store s) =>
            Json.Ok(CustomerEndpoints.Loans(s).Where(l => l.CompanyId == companyId && l.CustomerId == customerId).OrderByDescending(l => l.OrigDate).Select(l => l.HdrId).FirstOrDefault()));
        app.MapGet("/api/loan/{hdrId:int}", (uint hdrId, Store s) =>
        {
            var l = CustomerEndpoints.Loans(s).Find(hdrId);
            if (l is null) return Results.NotFound();
            var store = SystemEndpoints.Stores(s).Find(l.StoreId);
            return Json.Ok(new Loan
            {
                TransHdrId = l.HdrId, PublicLoanId = l.LoanId, OriginationDate = DateOnly.FromDateTime(l.OrigDate), FundingDate = DateOnly.FromDateTime(l.OrigDate),
                LoanAmount = l.InitialAmount, StoreLoanModelId = l.LoanModelId, StoreLoanModelName = l.LoanModelName, LoanStatus = (LoanStatus)l.StatusId,
                FirstDueDate = DateOnly.FromDateTime(l.EffectiveDueDate), StoreId = l.StoreId, StoreNumber = store?.StoreNum, StoreName = store?.Name,
                PrincipalBalance = l.Balance, Balance = l.Balance, NumberOfPayments = (uint)l.NumPmts,
            });
        });
        app.MapGet("/api/Customer/GetActiveStoreLoanModels/{storeId}", (uint storeId, Store s) =>
            Json.Ok(s.Value<List<StoreLoanModelInfo>>("storeLoanModels").Where(m => m.StoreId == storeId && m.IsActive).ToArray()));
    }
}
