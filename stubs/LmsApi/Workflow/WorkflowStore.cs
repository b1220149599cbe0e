// Stand-in for the LMS API's workflow tables (workflow, workflow_event_history, workflow_activity_log,
// workflow_attachment, workflow_detail, workflow assignment slots, workflow definitions and their
// slots) and its service locks: kept in memory; definitions and workflows are seeded from
// workflow-seed.json beside this file.
using Newtonsoft.Json.Linq;
using Zenlaria.Database.Model;
using Zenlaria.Database.Repository.Workflow.Models;
using Zenlaria.Shared.Api.Models.Customer;
using CustomerCallLog = Zenlaria.Shared.Api.Models.Customer.CustomerCallLog;
using LoanSigningStatus = Zenlaria.Shared.Workflow.Models.DataProviders.LoanSigningStatus;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;
using WorkflowRow = Zenlaria.Database.Repository.Workflow.Models.Workflow;
using WorkflowSlotRow = Zenlaria.Database.Repository.Workflow.Models.WorkflowAssignmentSlot;
using WorkflowDefinition = Zenlaria.Shared.Workflow.Models.WorkflowDefinition;

namespace LmsApi.WorkflowHost;

/// <summary>A service lock on one record, held by one user until it expires.</summary>
public class ServiceLockRow
{
    public uint RecordId { get; set; }
    public uint ObjectMaster { get; set; }
    public uint UserId { get; set; }
    public DateTime LockTimeUtc { get; set; }
    public DateTime ExpiresUtc { get; set; }
}

/// <summary>A workflow the seed asks for: created from a definition for a customer (and loan) at start.</summary>
public class SeedWorkflow
{
    public uint DefinitionId { get; set; }
    public uint CustomerId { get; set; }
    public uint? LoanId { get; set; }
    public uint UserId { get; set; }
    /// <summary>The status it starts in; none starts it New.</summary>
    public uint? StatusId { get; set; }
}

public class WorkflowStore
{
    public object Gate { get; } = new();
    private uint nextId = 500;

    public List<WorkflowRow> Workflows { get; } = new();
    public List<WorkflowEventHistory> Events { get; } = new();
    public List<WorkflowActivityLog> Activity { get; } = new();
    public List<WorkflowAttachment> Attachments { get; } = new();
    public List<WorkflowDetail> Details { get; } = new();
    public List<WorkflowSlotRow> Slots { get; } = new();
    public List<WorkflowDefinition> Definitions { get; } = new();
    public List<ServiceLockRow> Locks { get; } = new();
    public List<CustomerCallLog> CallLogs { get; } = new();
    public List<(uint CustomerId, uint FieldId, string Text)> CustomFieldValues { get; } = new();
    public List<uint> CompletedMobileMoneyApprovals { get; } = new();
    public List<string> DeactivatedDocumentRecords { get; } = new();
    public List<LoanSigningStatus> SigningStatuses { get; } = new();
    public List<SeedWorkflow> SeedWorkflows { get; } = new();

    public uint NextId() => Interlocked.Increment(ref nextId);

    /// <summary>
    /// Reads the definitions (each ConfigurationJson written as a JSON object), the loan signing
    /// statuses and the workflows to create at start.
    /// </summary>
    public static WorkflowStore Load(string path)
    {
        var store = new WorkflowStore();
        var seed = JObject.Parse(File.ReadAllText(path));
        foreach (var token in seed["definitions"] as JArray ?? new JArray())
        {
            var configuration = token["Configuration"];
            var definition = token.ToObject<WorkflowDefinition>();
            definition.ConfigurationJson = configuration?.ToString(Newtonsoft.Json.Formatting.None) ?? string.Empty;
            store.Definitions.Add(definition);
        }
        store.SigningStatuses.AddRange(seed["signingStatuses"]?.ToObject<List<LoanSigningStatus>>() ?? new());
        store.SeedWorkflows.AddRange(seed["workflows"]?.ToObject<List<SeedWorkflow>>() ?? new());
        return store;
    }
}
