// Stand-in for the LMS API's workflow host: registers the engine's in-memory services in an Autofac
// scope, creates the seeded workflows, and maps the workflow, definition and service-lock endpoints
// and the /hubs/workflow hub. Every endpoint runs the 002 engine's own code on the stored data.
using Autofac;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Zenlaria.Shared.Api.Models.ActivityQueue;
using Serilog;
using Zenlaria.Abstractions;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Database.Repository.Workflow.Models;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.CheckListStep;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.LoanSelectionStep;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;
using EngineWorkflow = Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Workflow;
using WorkflowAttachmentPoint = Zenlaria.Shared.Api.Models.Workflow.WorkflowAttachmentPoint;
using WorkflowDefinition = Zenlaria.Shared.Workflow.Models.WorkflowDefinition;
using WorkflowRow = Zenlaria.Database.Repository.Workflow.Models.Workflow;
using WorkflowAssignmentSlot = Zenlaria.Shared.Workflow.Models.WorkflowAssignmentSlot;

namespace LmsApi.WorkflowHost;

public static class WorkflowHostSetup
{
    private static readonly TimeSpan LockLifetime = TimeSpan.FromMinutes(5);

    /// <summary>One change of a stored workflow at a time: each loads, changes and saves it whole.</summary>
    private static readonly SemaphoreSlim Changes = new(1, 1);

    private static async Task<IResult> OneChangeAtATime(Func<Task<IResult>> change)
    {
        await Changes.WaitAsync();
        try
        {
            return await change();
        }
        finally
        {
            Changes.Release();
        }
    }

    /// <summary>The engine's services as the LMS API registers them; each request works in its own scope.</summary>
    public static IContainer BuildContainer(Store store, WorkflowStore data, IWorkflowEventPublisher publisher)
    {
        var builder = new ContainerBuilder();
        builder.RegisterInstance(store).ExternallyOwned();
        builder.RegisterInstance(data).ExternallyOwned();
        builder.RegisterInstance(publisher).As<IWorkflowEventPublisher>().ExternallyOwned();
        builder.RegisterType<InMemoryWorkflowRepository>().As<IWorkflowRepository>().InstancePerLifetimeScope();
        builder.RegisterType<StoreWorkflowDataAccessor>().As<IWorkflowDataAccessor>().InstancePerLifetimeScope();
        builder.RegisterType<StoreDataProvider>().As<IDataProvider>().InstancePerLifetimeScope();
        builder.RegisterType<StoreWorkflowLoader>().As<IWorkflowLoader>().InstancePerLifetimeScope();
        OtherRepositories.Register(builder);
        return builder.Build();
    }

    /// <summary>Creates each seeded workflow from its definition through the engine, as POST api/workflow does.</summary>
    public static async Task SeedWorkflows(IContainer container, Store store, WorkflowStore data)
    {
        foreach (var seed in data.SeedWorkflows)
        {
            var user = store.Users().Find(seed.UserId) ?? store.Users().All().First();
            var attachments = new List<WorkflowAttachmentPoint> { new(WorkflowAttachmentType.CustomerId, seed.CustomerId) };
            if (seed.LoanId is uint loanId)
            {
                attachments.Add(new(WorkflowAttachmentType.TransactionHeaderId, loanId));
            }
            await Create(container, user, seed.DefinitionId, attachments, seed.StatusId is uint statusId ? WorkflowStatus.FromStatusId(statusId) : null, "127.0.0.1");
        }
    }

    public static async Task<uint> Create(IContainer container, UserRecord user, uint definitionId, List<WorkflowAttachmentPoint> attachments, WorkflowStatus? status, string ipAddress)
    {
        await using var scope = container.BeginLifetimeScope();
        var workflow = await EngineWorkflow.CreateFromDefinition(scope, Log.Logger, user.CompanyId, definitionId, attachments, status, new UserId(user.Id, user.Kind), ipAddress);

        var data = scope.Resolve<WorkflowStore>();
        DefinitionAssignmentSlot[] slots;
        lock (data.Gate) slots = data.Definitions.FirstOrDefault(d => d.Id == definitionId)?.AssignmentSlots ?? Array.Empty<DefinitionAssignmentSlot>();
        if (slots.Length > 0)
        {
            scope.Resolve<IWorkflowRepository>().CreateSlots(user.CompanyId, workflow.Id, slots.Select(s => new NewWorkflowAssignmentSlot { TeamId = s.TeamId, Name = s.SlotName, WorkflowAssignmentSlotGuid = s.SlotGuid }));
        }
        return workflow.Id;
    }

    /// <summary>
    /// Maps the workflow host onto the stand-in: called once from Program.Build. The data file
    /// Workflow/workflow-seed.json is read beside the app.
    /// </summary>
    public static WebApplication MapWorkflowHost(this WebApplication app)
    {
        var store = app.Services.GetRequiredService<Store>();
        var data = WorkflowStore.Load(Path.Combine(AppContext.BaseDirectory, "Workflow", "workflow-seed.json"));
        var container = BuildContainer(store, data, new HubWorkflowEventPublisher(app.Services.GetRequiredService<IHubContext<WorkflowHub>>()));
        SeedWorkflows(container, store, data).GetAwaiter().GetResult();

        if (app.Services.GetService<WorkflowQueueSource>() is { } queueSource)
        {
            queueSource.Items = companyId => ActivityQueueItems(container, store, data, companyId);
            queueSource.Assign = (companyId, workflowId, slotGuid, userId) => AssignToUser(container, companyId, workflowId, slotGuid, userId);
        }

        app.MapHub<WorkflowHub>("/hubs/workflow");
        MapWorkflowEndpoints(app, container, store, data);
        MapMessageEndpoints(app, container);
        MapDefinitionEndpoints(app, container, store, data);
        MapServiceLockEndpoints(app, store, data);
        return app;
    }

    private static UserId UserIdOf(UserRecord user) => new(user.Id, user.Kind);

    private static string IpOf(HttpContext context) => context.Connection.RemoteIpAddress?.ToString() ?? "127.0.0.1";

    /// <summary>The workflow row as the app's WorkflowResponseInfo carries it.</summary>
    private static object InfoOf(WorkflowRow row, string componentData, WorkflowAssignmentSlot[] slots) => new
    {
        Id = row.WorkflowId,
        row.CompanyId,
        row.CustomerId,
        Status = WorkflowStatus.FromStatusId(row.WorkflowStatusId),
        row.StatusUpdatedUTC,
        row.AssignedUserId,
        row.WorkingUserId,
        row.DefinitionId,
        InitialConfigurationJson = row.InitialConfigurationJson ?? string.Empty,
        row.CreatedUTC,
        row.CreatedByUserId,
        row.LastUpdatedUTC,
        row.LastUpdatedByUserId,
        ComponentData = componentData,
        row.ReviewRequired,
        AssignmentSlots = slots,
    };

    private static ServiceLockRow LockOf(WorkflowStore data, uint recordId, uint objectMaster)
    {
        lock (data.Gate) return data.Locks.FirstOrDefault(l => l.RecordId == recordId && l.ObjectMaster == objectMaster && l.ExpiresUtc > DateTime.UtcNow);
    }

    private static void MapWorkflowEndpoints(WebApplication app, IContainer container, Store store, WorkflowStore data)
    {
        app.MapGet("/api/workflow/{id:int}", async (uint id, HttpContext context) =>
        {
            var user = Tokens.CurrentUser(context);
            var heldLock = LockOf(data, id, (uint)ObjectMaster.Workflow);
            if (heldLock is not null && heldLock.UserId != user.Id)
            {
                return Json.Ok(new
                {
                    WorkflowInfo = (object)null,
                    ExceptionDetails = new ExceptionInfo
                    {
                        ErrorType = ExceptionType.WorkflowLocked,
                        Params = { ["UserName"] = store.Users().Find(heldLock.UserId)?.Fullname ?? string.Empty },
                    },
                });
            }

            await using var scope = container.BeginLifetimeScope();
            return await OneChangeAtATime(async () =>
            {
                var workflow = await EngineWorkflow.Load(scope, user.CompanyId, id, UserIdOf(user));
                if (workflow is null)
                {
                    return Results.NotFound();
                }
                var repository = scope.Resolve<IWorkflowRepository>();
                if (repository.Get(user.CompanyId, id).WorkflowStatusId != workflow.InstanceProperties.WorkflowStatusId)
                {
                    // Opening a new workflow puts it in progress (the controller does so for a user); that is kept.
                    await workflow.Save(scope, Log.Logger, UserIdOf(user), IpOf(context));
                }
                var row = repository.Get(user.CompanyId, id);
                AllowAssigning(store, user, workflow.AssignmentSlots);
                var componentData = JsonConvert.SerializeObject(workflow, new WorkflowSerializationSettings());
                return Json.Ok(new { WorkflowInfo = InfoOf(row, componentData, workflow.AssignmentSlots), ExceptionDetails = (ExceptionInfo)null });
            });
        });

        app.MapGet("/api/workflow/{id:int}/attachmentpoints", (uint id, HttpContext context) =>
        {
            using var scope = container.BeginLifetimeScope();
            var rows = scope.Resolve<IWorkflowRepository>().GetWorkflowAttachmentPoints(Tokens.CurrentUser(context).CompanyId, id);
            return Json.Ok(rows.Select(a => new WorkflowAttachmentPoint(a.WorkflowAttachmentType, a.AttachmentId, a.Priority)).ToList());
        });

        app.MapGet("/api/workflow/loanid/{id:int}", (uint id, HttpContext context) =>
        {
            using var scope = container.BeginLifetimeScope();
            var rows = scope.Resolve<IWorkflowRepository>().GetWorkflowAttachmentPoints(Tokens.CurrentUser(context).CompanyId, id);
            uint? loanId = rows.Where(a => a.WorkflowAttachmentType == WorkflowAttachmentType.TransactionHeaderId).OrderBy(a => a.Priority).Select(a => (uint?)a.AttachmentId).FirstOrDefault();
            return Json.Ok(loanId);
        });

        app.MapPost("/api/workflow/queue", async Task<IResult> (HttpContext context) =>
            Json.Ok(Queue(container, store, data, Tokens.CurrentUser(context), await Json.Body<WorkflowQueueFilterOptions>(context.Request)).ToArray()));

        app.MapPost("/api/workflow/queue/{page:int}/{size:int}", async (int page, int size, HttpContext context) =>
        {
            var items = Queue(container, store, data, Tokens.CurrentUser(context), await Json.Body<WorkflowQueueFilterOptions>(context.Request));
            var paged = Paging.Page(items, page, size);
            return Json.Ok(new PaginatedWorkflowQueueItems { TotalItems = paged.TotalCount, Items = paged.Items });
        });

        app.MapGet("/api/workflow/types", () => Json.Ok(WorkflowConfiguration.GetComponentConfigurationInformation()
            .Where(c => c.WorkflowComponentType == WorkflowComponentType.Controller && !c.IsHidden)
            .Select(c => (string)typeof(WorkflowConfiguration).GetMethod(nameof(WorkflowConfiguration.GetControllerFilterText))!.MakeGenericMethod(c.WorkflowComponent!).Invoke(null, null))
            .ToArray()));

        app.MapPost("/api/workflow", async Task<IResult> (HttpContext context) =>
        {
            var request = await Json.Body<CreateWorkflowRequest>(context.Request);
            var attachments = (request.Attachments ?? Enumerable.Empty<WorkflowAttachmentPoint>())
                .Select(a => new WorkflowAttachmentPoint(a.AttachmentType, a.AttachmentId, a.Priority)).ToList();
            var status = request.WorkflowStatusId is uint statusId ? WorkflowStatus.FromStatusId(statusId) : (WorkflowStatus?)null;
            try
            {
                return Json.Ok(await Create(container, Tokens.CurrentUser(context), request.WorkflowDefinitionId, attachments, status, IpOf(context)));
            }
            catch (ArgumentOutOfRangeException exception)
            {
                // The engine finds no definition of that id (the dev page sends 0 when none is picked).
                return Results.BadRequest(exception.Message);
            }
        });

        app.MapPost("/api/workflow/processEvent", async Task<IResult> (HttpContext context) =>
        {
            var user = Tokens.CurrentUser(context);
            var workflowEvent = await Json.Body<WorkflowEvent>(context.Request);
            workflowEvent.CompanyId = user.CompanyId;
            workflowEvent.MibevanLMSUserId = user.Id;
            await using var scope = container.BeginLifetimeScope();
            return await OneChangeAtATime(async () =>
            {
                var workflow = await EngineWorkflow.Load(scope, user.CompanyId, workflowEvent.WorkflowId, UserIdOf(user));
                if (workflow is null)
                {
                    return Results.NotFound();
                }
                await workflow.ProcessEvent(scope, Log.Logger, workflowEvent, IpOf(context));
                return Results.Ok();
            });
        });

        app.MapGet("/api/workflow/{id:int}/GetWorkflowEventResponse/{eventGuid:guid}", async (uint id, Guid eventGuid, HttpContext context) =>
        {
            var user = Tokens.CurrentUser(context);
            await using var scope = container.BeginLifetimeScope();
            var response = new EngineWorkflow().GetWorkflowEventResponse(scope, Log.Logger, user.CompanyId, id, eventGuid);
            return Results.Text(response ?? string.Empty, "application/json");
        });

        app.MapPost("/api/workflow/{id:int}/slot/assign", async (uint id, HttpContext context) =>
        {
            var user = Tokens.CurrentUser(context);
            var assignment = await Json.Body<AssignWorkflowSlot>(context.Request);
            using var scope = container.BeginLifetimeScope();
            var repository = scope.Resolve<IWorkflowRepository>();
            repository.AssignSlot(user.CompanyId, id, assignment.SlotGuid, assignment.UserId);
            var slot = InMemoryWorkflowRepository.ToAssignmentSlots(store, repository.GetAssignmentSlots(user.CompanyId, id)).FirstOrDefault(s => s.SlotGuid == assignment.SlotGuid);
            repository.AddActivityLog(id, user.CompanyId, DateTime.UtcNow, UserIdOf(user), null, "Workflow", ActivityCategory.PropertiesUpdates,
                $"Assignment slot {slot?.Name} assigned to {slot?.UserFullName ?? "nobody"}.", IpOf(context));
            return Results.Ok();
        });

        app.MapGet("/api/workflow/{id:int}/activity", async (uint id, HttpContext context) =>
        {
            using var scope = container.BeginLifetimeScope();
            return Json.Ok(await scope.Resolve<IWorkflowRepository>().GetWorkflowActivity(Tokens.CurrentUser(context).CompanyId, id, null));
        });

        app.MapGet("/api/workflow/{id:int}/activity/{componentId:guid}", async (uint id, Guid componentId, HttpContext context) =>
        {
            using var scope = container.BeginLifetimeScope();
            return Json.Ok(await scope.Resolve<IWorkflowRepository>().GetWorkflowActivity(Tokens.CurrentUser(context).CompanyId, id, componentId));
        });

        app.MapPost("/api/workflow/steps/loansigningstatus/{id:int}/{componentId:guid}/removedeferral", async (uint id, Guid componentId, HttpContext context) =>
        {
            var user = Tokens.CurrentUser(context);
            await using var scope = container.BeginLifetimeScope();
            return await OneChangeAtATime(async () =>
            {
                var workflow = await EngineWorkflow.Load(scope, user.CompanyId, id, UserIdOf(user));
                var step = workflow?.WorkflowComponents.OfType<LoanSigningStatusStep>().FirstOrDefault(s => s.WorkflowComponentId == componentId);
                if (step is null)
                {
                    return Results.NotFound();
                }
                step.RemoveDeferral();
                await workflow.Save(scope, Log.Logger, UserIdOf(user), IpOf(context));
                var row = scope.Resolve<IWorkflowRepository>().Get(user.CompanyId, id);
                return Json.Ok(InfoOf(row, row.ComponentData, workflow.AssignmentSlots));
            });
        });
    }

    /// <summary>
    /// The workflow queue: the stored workflows filtered by the options, newest first, with their
    /// customer, definition, details, slots and lock.
    /// </summary>
    public static List<WorkflowQueueItem> Queue(IContainer container, Store store, WorkflowStore data, UserRecord user, WorkflowQueueFilterOptions filter)
    {
        filter ??= new WorkflowQueueFilterOptions();
        using var scope = container.BeginLifetimeScope();
        var repository = scope.Resolve<IWorkflowRepository>();
        var customers = CustomerEndpoints.Customers(store);
        var users = store.Users();
        var teams = AdminEndpoints.Teams(store);

        List<WorkflowRow> rows;
        List<WorkflowDefinition> definitions;
        List<WorkflowDetail> details;
        lock (data.Gate)
        {
            rows = data.Workflows.Where(w => w.CompanyId == user.CompanyId).ToList();
            definitions = data.Definitions.ToList();
            details = data.Details.ToList();
        }

        var items = new List<WorkflowQueueItem>();
        foreach (var row in rows.OrderByDescending(w => w.CreatedUTC).ThenByDescending(w => w.WorkflowId))
        {
            var customer = customers.Find(row.CustomerId);
            var customerName = customer is null ? string.Empty : $"{customer.FirstName} {customer.LastName}";
            var definition = definitions.FirstOrDefault(d => d.Id == row.DefinitionId);
            var slots = InMemoryWorkflowRepository.ToAssignmentSlots(store, repository.GetAssignmentSlots(user.CompanyId, row.WorkflowId));
            var heldLock = LockOf(data, row.WorkflowId, (uint)ObjectMaster.Workflow);

            if (filter.CustomerId != 0 && row.CustomerId != filter.CustomerId) continue;
            if (!string.IsNullOrWhiteSpace(filter.PartialCustomerName) && !customerName.Contains(filter.PartialCustomerName.Trim(), StringComparison.OrdinalIgnoreCase)) continue;
            if (filter.WorkflowDefinitionIds?.Count > 0 && !filter.WorkflowDefinitionIds.Contains(row.DefinitionId)) continue;
            if (filter.WorkflowTypes?.Count > 0 && !filter.WorkflowTypes.Contains(row.WorkflowType)) continue;
            if (filter.WorkflowStatusIds?.Count > 0 && !filter.WorkflowStatusIds.Contains(row.WorkflowStatusId)) continue;
            if (filter.AssignedToUserId is uint assigned && row.AssignedUserId != assigned && !slots.Any(s => s.UserId == assigned)) continue;
            if (filter.AssignableToUserId is uint assignable && !slots.Any(s => teams.Find(s.TeamId) is { } team && AdminEndpoints.MemberIds(team).Contains(assignable))) continue;

            AllowAssigning(store, user, slots);

            items.Add(new WorkflowQueueItem
            {
                WorkflowId = row.WorkflowId,
                CompanyId = row.CompanyId,
                CustomerId = row.CustomerId,
                CustomerName = customerName,
                Status = WorkflowStatus.FromStatusId(row.WorkflowStatusId),
                StatusUpdatedUTC = row.StatusUpdatedUTC,
                AssignedUserId = row.AssignedUserId,
                AssignedUserName = users.Find(row.AssignedUserId)?.Fullname ?? string.Empty,
                WorkingUserId = row.WorkingUserId,
                DefinitionId = row.DefinitionId,
                CreatedUTC = row.CreatedUTC,
                CreatedByUserId = row.CreatedByUserId,
                LastUpdatedUTC = row.LastUpdatedUTC,
                LastUpdatedByUserId = row.LastUpdatedByUserId,
                LastUpdatedByUserName = row.LastUpdatedByUserId is uint by ? users.Find(by)?.Fullname ?? string.Empty : string.Empty,
                WorkflowType = row.WorkflowType ?? string.Empty,
                ReviewRequired = row.ReviewRequired,
                WorkflowDefinitionName = definition?.Name ?? string.Empty,
                BackgroundColor = definition?.BackgroundColor ?? string.Empty,
                IsLocked = heldLock is not null,
                LockedByUser = heldLock is null ? string.Empty : users.Find(heldLock.UserId)?.Fullname ?? string.Empty,
                QueueDetail = details.Where(d => d.WorkflowId == row.WorkflowId).OrderBy(d => d.SortOrder ?? uint.MaxValue)
                    .Select(d => new WorkflowQueueDetail { WorkflowId = d.WorkflowId, Key = d.Key, StringValue = d.StringValue, DecimalValue = d.DecimalValue, DatetimeValue = d.DatetimeValue, SortOrder = d.SortOrder }).ToArray(),
                CanOpen = heldLock is null || heldLock.UserId == user.Id,
                AssignmentSlots = slots,
            });
        }
        return items;
    }

    /// <summary>What the user may do with each slot: team members take it, supervisors give it to others.</summary>
    private static void AllowAssigning(Store store, UserRecord user, IEnumerable<WorkflowAssignmentSlot> slots)
    {
        var teams = AdminEndpoints.Teams(store);
        foreach (var slot in slots ?? Enumerable.Empty<WorkflowAssignmentSlot>())
        {
            (slot.CanAssignToSelf, slot.CanAssignToOthers) = AdminEndpoints.SlotRights(teams.Find(slot.TeamId), user.Id);
        }
    }

    /// <summary>The open workflows as activity-queue items, with their slots (the activity queue works out each user's rights) and their open actions.</summary>
    public static IEnumerable<QueueRecord> ActivityQueueItems(IContainer container, Store store, WorkflowStore data, uint companyId)
    {
        List<WorkflowRow> rows;
        lock (data.Gate) rows = data.Workflows.Where(w => w.CompanyId == companyId && !WorkflowStatus.FromStatusId(w.WorkflowStatusId).IsClosed).ToList();
        using var scope = container.BeginLifetimeScope();
        var repository = scope.Resolve<IWorkflowRepository>();
        return rows.Select(row =>
        {
            string name;
            lock (data.Gate) name = data.Definitions.FirstOrDefault(d => d.Id == row.DefinitionId)?.Name ?? row.WorkflowType;
            return new QueueRecord
            {
                Id = row.WorkflowId,
                Topic = ActivityTopic.Workflow,
                TopicItemId = row.WorkflowId,
                CustomerId = row.CustomerId,
                CreationDate = row.CreatedUTC,
                Title = name,
                Priority = 2,
                Details = { ["Status"] = new ActivityDetailValue { Value = WorkflowStatus.FromStatusId(row.WorkflowStatusId).DisplayName } },
                Slots = InMemoryWorkflowRepository.ToAssignmentSlots(store, repository.GetAssignmentSlots(companyId, row.WorkflowId)).Select(slot => new ActivityAssignmentSlot
                {
                    SlotGuid = slot.SlotGuid,
                    Name = slot.Name,
                    TeamId = slot.TeamId,
                    TeamName = slot.TeamName,
                    UserId = slot.UserId,
                    UserFullName = slot.UserFullName,
                    IsAssigned = slot.IsAssigned,
                }).ToList(),
                Actions =
                {
                    new QueueAction { Title = "Open workflow", Kind = "OpenWorkflow", Arguments = new JObject { ["CustomerId"] = row.CustomerId, ["WorkflowId"] = row.WorkflowId } },
                    new QueueAction { Title = "Open customer", Kind = "OpenCustomer", Arguments = new JObject { ["CustomerId"] = row.CustomerId } },
                },
            };
        }).ToList();
    }

    /// <summary>Puts the user (none: unassigns) on the workflow's slot (or its first open one); false when there is none.</summary>
    public static bool AssignToUser(IContainer container, uint companyId, uint workflowId, Guid? slotGuid, uint? userId)
    {
        using var scope = container.BeginLifetimeScope();
        var repository = scope.Resolve<IWorkflowRepository>();
        var slot = repository.GetAssignmentSlots(companyId, workflowId).FirstOrDefault(s => slotGuid is null ? s.UserId is null : s.WorkflowAssignmentSlotGuid == slotGuid);
        if (slot is null)
        {
            return false;
        }
        repository.AssignSlot(companyId, workflowId, slot.WorkflowAssignmentSlotGuid, userId);
        return true;
    }

    /// <summary>
    /// The step messages: each loads the workflow, applies the change to its step, saves it and
    /// tells the workflow's hub group.
    /// </summary>
    private static void MapMessageEndpoints(WebApplication app, IContainer container)
    {
        app.MapPost("/api/workflow/messages/checklist/answer", async Task<IResult> (HttpContext context) =>
        {
            var message = await Json.Body<AnswerCheckList>(context.Request);
            return await OnStep<ChecklistStep, AnswerChanged>(container, context, message.WorkflowId, message.ComponentId, message.ToString(), step =>
            {
                step.AnswerValue = message.NewChecklistStatus;
                return new AnswerChanged { WorkflowId = message.WorkflowId, ComponentId = message.ComponentId, OriginatingEventGuid = message.EventGuid, NewChecklistStatus = message.NewChecklistStatus };
            });
        });

        app.MapPost("/api/workflow/messages/selectloans/selectionchanged", async Task<IResult> (HttpContext context) =>
        {
            var message = await Json.Body<LoansSelected>(context.Request);
            return await OnStep<LoanSelectionStep, LoansSelectionChanged>(container, context, message.WorkflowId, message.ComponentId, message.ToString(), step =>
            {
                step.SelectedLoanIds = message.NewSelectedLoans ?? new List<uint>();
                step.SaveLoanChanges();
                return new LoansSelectionChanged { WorkflowId = message.WorkflowId, ComponentId = message.ComponentId, OriginatingEventGuid = message.EventGuid, NewLoanSelection = step.SelectedLoanIds.ToList() };
            });
        });

        MapVerify<ManualVerificationData>(app, container, "manual");
        MapVerify<FullTextVerificationData>(app, container, "fulltext");
        MapVerify<OptionPickerVerficiationData>(app, container, "optionpicker");
    }

    private static void MapVerify<TData>(WebApplication app, IContainer container, string kind)
    {
        app.MapPost($"/api/workflow/messages/verification/verify/{kind}", async Task<IResult> (HttpContext context) =>
        {
            var message = await Json.Body<Verify<TData>>(context.Request);
            return await OnStep<DataVerificationStep, VerificationChanged<TData>>(container, context, message.WorkflowId, message.ComponentId, $"Verification {message.VerificationId} updated.", step =>
            {
                step.UpdateData(message.VerificationId, message.Data);
                var info = step.GetInfo<TData>(message.VerificationId);
                return new VerificationChanged<TData> { WorkflowId = message.WorkflowId, ComponentId = message.ComponentId, OriginatingEventGuid = message.EventGuid, VerificationId = info.VerificationId, Data = info.Data, Result = info.Result };
            });
        });
    }

    private static async Task<IResult> OnStep<TStep, TEvent>(IContainer container, HttpContext context, uint workflowId, Guid componentId, string activity, Func<TStep, TEvent> apply)
        where TStep : class, IWorkflowComponent
        where TEvent : class, IWorkflowEvent
    {
        var user = Tokens.CurrentUser(context);
        await using var scope = container.BeginLifetimeScope();
        return await OneChangeAtATime(async () =>
        {
            var workflow = await EngineWorkflow.Load(scope, user.CompanyId, workflowId, UserIdOf(user));
            var step = workflow?.WorkflowComponents.OfType<TStep>().FirstOrDefault(s => s.WorkflowComponentId == componentId);
            if (step is null)
            {
                return Results.NotFound();
            }

            var changed = apply(step);
            workflow.CheckConditions();
            scope.Resolve<IWorkflowRepository>().AddActivityLog(workflowId, user.CompanyId, DateTime.UtcNow, UserIdOf(user), componentId, WorkflowConfiguration.GetDisplayName(step), ActivityCategory.PropertiesUpdates, activity, IpOf(context));
            await workflow.Save(scope, Log.Logger, UserIdOf(user), IpOf(context));
            await scope.Resolve<IWorkflowEventPublisher>().Publish(changed);
            return Results.Ok();
        });
    }

    private static void MapDefinitionEndpoints(WebApplication app, IContainer container, Store store, WorkflowStore data)
    {
        List<WorkflowDefinition> Definitions(UserRecord user, bool enabledOnly, string workflowTypeFilter)
        {
            lock (data.Gate)
            {
                return data.Definitions.Where(d => d.CompanyId == user.CompanyId && (!enabledOnly || d.Status) && (string.IsNullOrEmpty(workflowTypeFilter) || d.WorkflowType == workflowTypeFilter))
                    .OrderBy(d => d.Name).Select(WithUserNames).ToList();
            }
        }

        WorkflowDefinition WithUserNames(WorkflowDefinition definition)
        {
            var copy = Json.Copy<WorkflowDefinition>(definition);
            copy.CreatedByUserName = store.Users().Find(copy.CreatedByUserId)?.Fullname ?? string.Empty;
            copy.LastUpdatedByUserName = store.Users().Find(copy.LastUpdatedByUserId)?.Fullname ?? string.Empty;
            return copy;
        }

        app.MapGet("/api/workflow/definitions", (bool? enabledOnly, string? workflowTypeFilter, HttpContext context) =>
            Json.Ok(Definitions(Tokens.CurrentUser(context), enabledOnly ?? false, workflowTypeFilter)));

        app.MapGet("/api/workflow/definitions/list", (bool? enabledOnly, string? workflowTypeFilter, HttpContext context) =>
            Json.Ok(Definitions(Tokens.CurrentUser(context), enabledOnly ?? false, workflowTypeFilter).Select(d => new WorkflowDefinitionListItem(d.Id, d.Name, d.Description)).ToList()));

        app.MapGet("/api/workflow/definitions/{id:int}", (uint id, HttpContext context) =>
            Definitions(Tokens.CurrentUser(context), false, null).FirstOrDefault(d => d.Id == id) is { } definition ? Json.Ok(definition) : Results.NotFound());

        app.MapGet("/api/workflow/definitions/conditions", async Task<IResult> (HttpContext context) =>
        {
            var user = Tokens.CurrentUser(context);
            using var scope = container.BeginLifetimeScope();
            var accessor = scope.Resolve<IWorkflowDataAccessor>();
            var values = new List<WorkflowConditionValues>();
            foreach (var info in WorkflowConfiguration.GetConditions())
            {
                var condition = (IWorkflowCondition)Activator.CreateInstance(info.WorkflowCondition!)!;
                foreach (var property in info.ConfigurableProperies)
                {
                    try
                    {
                        var found = property.HasSubject ? await condition.GetSecondaryValues(accessor, user.CompanyId) : await condition.GetValues(accessor, user.CompanyId);
                        if (found?.Count > 0)
                        {
                            values.Add(new WorkflowConditionValues(info.WorkflowCondition!.Name, property.PropertyName, found));
                        }
                    }
                    catch (NotImplementedException)
                    {
                        // A condition with no value list for this property offers free input.
                    }
                }
            }
            return Json.Ok(values);
        });

        async Task<IResult> Save(HttpContext context, uint? id)
        {
            var user = Tokens.CurrentUser(context);
            var definition = await Json.Body<WorkflowDefinition>(context.Request);
            try
            {
                if (JsonConvert.DeserializeObject<EngineWorkflow>(definition.ConfigurationJson ?? string.Empty, new WorkflowSerializationSettings()) is null)
                {
                    return Results.BadRequest("The definition has no configuration.");
                }
            }
            catch (JsonException exception)
            {
                return Results.BadRequest($"The definition's configuration is not valid: {exception.Message}");
            }

            lock (data.Gate)
            {
                var existing = id is null ? null : data.Definitions.FirstOrDefault(d => d.Id == id && d.CompanyId == user.CompanyId);
                if (id is not null && existing is null)
                {
                    return Results.NotFound();
                }
                definition.Id = existing?.Id ?? data.NextId();
                definition.CompanyId = user.CompanyId;
                definition.CreatedUTC = existing?.CreatedUTC ?? DateTime.UtcNow;
                definition.CreatedByUserId = existing?.CreatedByUserId ?? user.Id;
                definition.LastUpdatedUTC = DateTime.UtcNow;
                definition.LastUpdatedByUserId = user.Id;
                foreach (var slot in definition.AssignmentSlots ?? Array.Empty<DefinitionAssignmentSlot>())
                {
                    slot.SlotGuid = slot.SlotGuid == Guid.Empty ? Guid.NewGuid() : slot.SlotGuid;
                    slot.SlotId ??= data.NextId();
                    slot.TeamName = AdminEndpoints.Teams(store).Find(slot.TeamId)?.Name;
                }
                data.Definitions.RemoveAll(d => d.Id == definition.Id);
                data.Definitions.Add(definition);
            }
            return Json.Ok(WithUserNames(definition));
        }

        app.MapPost("/api/workflow/definitions", Task<IResult> (HttpContext context) => Save(context, null));
        app.MapPut("/api/workflow/definitions/{id:int}", (uint id, HttpContext context) => Save(context, id));
    }

    /// <summary>
    /// Edit locks per record: one user holds a record until the lock expires or is released. Lock
    /// answers LockAquired when the caller holds it; GetLockInfo answers it when anyone does.
    /// </summary>
    private static void MapServiceLockEndpoints(WebApplication app, Store store, WorkflowStore data)
    {
        ServiceLock Answer(ServiceLockRow row, UserRecord user, bool anyHolder = false)
        {
            var holder = row is null ? null : store.Users().Find(row.UserId);
            return new ServiceLock
            {
                UserId = holder is null ? null : new UserId(holder.Id, holder.Kind),
                UserName = holder?.Fullname,
                LockAquired = row is not null && (anyHolder || row.UserId == user.Id),
                UserCanTakeLock = row is null || row.UserId == user.Id,
                LockTime = row?.LockTimeUtc,
                Expires = row?.ExpiresUtc,
            };
        }

        app.MapGet("/api/ServiceLock/Lock/{recordId:int}/{objectMaster:int}", (uint recordId, uint objectMaster, HttpContext context) =>
        {
            var user = Tokens.CurrentUser(context);
            lock (data.Gate)
            {
                var now = DateTime.UtcNow;
                var row = data.Locks.FirstOrDefault(l => l.RecordId == recordId && l.ObjectMaster == objectMaster);
                if (row is null || row.ExpiresUtc <= now || row.UserId == user.Id)
                {
                    data.Locks.Remove(row);
                    row = new ServiceLockRow { RecordId = recordId, ObjectMaster = objectMaster, UserId = user.Id, LockTimeUtc = now, ExpiresUtc = now + LockLifetime };
                    data.Locks.Add(row);
                }
                return Json.Ok(Answer(row, user));
            }
        });

        app.MapGet("/api/ServiceLock/GetLockInfo/{recordId:int}/{objectMaster:int}", (uint recordId, uint objectMaster, HttpContext context) =>
            Json.Ok(Answer(LockOf(data, recordId, objectMaster), Tokens.CurrentUser(context), anyHolder: true)));

        app.MapGet("/api/ServiceLock/ReleaseLock/{recordId:int}/{objectMaster:int}", (uint recordId, uint objectMaster, HttpContext context) =>
        {
            var user = Tokens.CurrentUser(context);
            lock (data.Gate) return Json.Ok(data.Locks.RemoveAll(l => l.RecordId == recordId && l.ObjectMaster == objectMaster && l.UserId == user.Id) > 0);
        });
    }
}
