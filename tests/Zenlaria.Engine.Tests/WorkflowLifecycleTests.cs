/*
 * Tests drive a workflow from the shared EngineHost through loading, answering checklist steps,
 * saving, processing queued events and the terminal endings, then check the stored row status,
 * activity entries, stored events, call logs and published status changes. Each test creates its
 * own workflow with host.Create and gets a scope and instance from host.Load. It changes
 * components in memory, calls the workflow or its Controller, and then reads host.Row(id) or
 * host.Data. AnswerAll is the shared setup for the tests that need every checklist step answered.
 */
using Autofac;
using Newtonsoft.Json;
using Serilog;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Engine.Tests;

public class WorkflowLifecycleTests
{
    /// <summary>
    /// xUnit builds a new class instance for every test case, including each theory row, so each
    /// one gets its own EngineHost.
    /// </summary>
    private readonly EngineHost host = new();

    /// <summary>
    /// Uses its own scope and instance, answers every checklist step Yes and saves; callers then
    /// Load again so they work on a fresh instance built from the saved answers.
    /// </summary>
    private static async Task AnswerAll(EngineHost host, uint workflowId)
    {
        var (scope, workflow) = await host.Load(workflowId);
        foreach (var step in workflow.WorkflowComponents.OfType<ChecklistStep>())
        {
            step.AnswerValue = YesNoType.Yes;
        }
        await workflow.Save(scope, Log.Logger, host.AdminId, "127.0.0.1");
    }

    [Fact]
    public async Task CreatedFromStoredDefinitionAndSaved_WritesActivityLog()
    {
        var id = await host.Create(1);
        var (scope, workflow) = await host.Load(id);
        var step = workflow.WorkflowComponents.OfType<ChecklistStep>().First();
        Assert.Equal("Maria", workflow.WorkflowComponents.OfType<CustomerHeader>().Single().FirstName);

        step.AnswerValue = YesNoType.Yes;
        await workflow.Save(scope, Log.Logger, host.AdminId, "127.0.0.1");

        // Activity is read back through the repository resolved from the same scope that did the
        // save.
        var activity = await scope.Resolve<IWorkflowRepository>().GetWorkflowActivity(host.Admin.CompanyId, id, null);
        // The StepCompleted entry must carry the answered step's component id, tying the log entry
        // to that step.
        Assert.Contains(activity, a => a.ComponentGuid == step.WorkflowComponentId && a.ActivityCategory == ActivityCategory.StepCompleted);
        Assert.Contains(activity, a => a.ActivityCategory == ActivityCategory.WorkflowStatusUpdated);
        Assert.Equal(WorkflowStatus.General.InProgress.StatusId, host.Row(id).WorkflowStatusId);
    }

    [Fact]
    public async Task QueuedEvent_IsProcessedSavedAndAnswered_AndAFailingHandlerReleasesItsEvent()
    {
        var id = await host.Create(1);
        await AnswerAll(host, id);
        var (scope, workflow) = await host.Load(id);

        // This event is built against a checklist step and its handler is expected to fail; the
        // checks below show the failure released the stored event by clearing ProcessingId and
        // ProcessingEndedOnUTC.
        var failing = new DocumentVerificationStepPropertiesChangedEvent { NewVerificationStatus = YesNoType.Yes }
            .BuildEvent(id, Guid.NewGuid(), workflow.WorkflowComponents.OfType<ChecklistStep>().First().WorkflowComponentId);
        // Company and user ids are set after BuildEvent because it is not given them.
        failing.CompanyId = host.Admin.CompanyId;
        failing.MibevanLMSUserId = host.Admin.Id;
        await workflow.ProcessEvent(scope, Log.Logger, failing, "127.0.0.1");

        var stored = host.Data.Events.Single(e => e.EventGuid == failing.EventGuid);
        Assert.Null(stored.ProcessingId);
        Assert.Null(stored.ProcessingEndedOnUTC);

        // Left in the queue, the released event would be claimed first again and stop the batch.
        host.Data.Events.Remove(stored);
        // With the failed event removed, a finish event goes through the same ProcessEvent path
        // and must succeed.
        var finish = new FinishWorkflowEvent().BuildEvent(id, Guid.NewGuid());
        finish.CompanyId = host.Admin.CompanyId;
        finish.MibevanLMSUserId = host.Admin.Id;
        await workflow.ProcessEvent(scope, Log.Logger, finish, "127.0.0.1");

        // The finish outcome is read back as JSON by the event's guid, so this checks that the
        // stored response was written, not just that the event ran.
        var response = JsonConvert.DeserializeObject<FinishWorkflowResult>(workflow.GetWorkflowEventResponse(scope, Log.Logger, host.Admin.CompanyId, id, finish.EventGuid!.Value));
        Assert.True(response.IsSuccessful);
        Assert.Equal(WorkflowStatus.ChecklistStatuses.Completed.StatusId, host.Row(id).WorkflowStatusId);
    }

    /// <summary>
    /// Each row pairs an ending with the status id the row must hold afterwards; "expire" is
    /// handled by the default arm of the switch below.
    /// </summary>
    public static TheoryData<string, uint> ControllerEndings => new()
    {
        { "finish", WorkflowStatus.ChecklistStatuses.Completed.StatusId },
        { "close", WorkflowStatus.ChecklistStatuses.Withdrawn.StatusId },
        { "expire", WorkflowStatus.General.WorkflowExpired.StatusId },
    };

    [Theory]
    [MemberData(nameof(ControllerEndings))]
    public async Task Controller_FinishesClosesAndExpires(string ending, uint expectedStatusId)
    {
        var id = await host.Create(1);
        await AnswerAll(host, id);
        var (scope, workflow) = await host.Load(id);

        // Finish and CloseWithoutFinish return results carrying IsSuccessful, while the
        // controller's ExpireWorkflow returns a bool, so every arm reduces to a bool.
        var succeeded = ending switch
        {
            "finish" => (await workflow.Finish(scope, Log.Logger, host.AdminId, "127.0.0.1")).IsSuccessful,
            "close" => (await workflow.CloseWithoutFinish(scope, Log.Logger, host.AdminId, "127.0.0.1", null)).IsSuccessful,
            _ => await workflow.Controller.ExpireWorkflow(scope, Log.Logger, host.AdminId, "127.0.0.1"),
        };

        Assert.True(succeeded);
        Assert.Equal(expectedStatusId, host.Row(id).WorkflowStatusId);
        // The ending must also publish a WorkflowStatusChanged for this workflow with the same
        // status id written to the row.
        Assert.Contains(host.Published.OfType<Zenlaria.Lms.Api.Workflow.ComponentWorkflow.WorkflowStatusChanged>(), e => e.WorkflowId == id && e.NewStatusId == expectedStatusId);
    }

    [Fact]
    public async Task AutoCompletingSave_FinishesOnceAndSavesOnce()
    {
        var id = await host.Create(1);
        await AnswerAll(host, id);
        var (scope, workflow) = await host.Load(id);
        // With AutoComplete set, a plain Save on a fully answered workflow is expected to finish
        // it.
        workflow.AutoComplete = true;

        await workflow.Save(scope, Log.Logger, host.AdminId, "127.0.0.1");

        Assert.Equal(WorkflowStatus.ChecklistStatuses.Completed.StatusId, host.Row(id).WorkflowStatusId);
        // Single rather than Contains: a save that also finishes must log WorkflowCompleted
        // exactly once, so a path that finished or saved twice would fail here.
        Assert.Single(host.Data.Activity, a => a.WorkflowId == id && a.ActivityCategory == ActivityCategory.WorkflowCompleted);
    }

    [Fact]
    public async Task CallLogFinish_LogsTheContactTypeSpokenTo()
    {
        var id = await host.Create(3);
        var (scope, workflow) = await host.Load(id);
        // The loan selection is saved and the call fields are filled before Finish, which must
        // then succeed.
        workflow.WorkflowComponents.OfType<Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.LoanSelectionStep.LoanSelectionStep>().Single().SaveLoanChanges();
        var call = workflow.WorkflowComponents.OfType<CallInformationStep>().Single();
        call.ContactType = "Borrower";
        call.PhoneNumberCalled = "1";
        call.CallResult = "2";

        Assert.True((await workflow.Finish(scope, Log.Logger, host.AdminId, "127.0.0.1")).IsSuccessful);
        // Assert.Single fails unless there is exactly one call log and returns it, so SpokeTo must
        // equal the ContactType set above.
        Assert.Equal("Borrower", Assert.Single(host.Data.CallLogs).SpokeTo);
    }

    [Fact]
    public async Task Finish_IsRefusedWhileAStepIsIncomplete()
    {
        var id = await host.Create(1);
        var (scope, workflow) = await host.Load(id);
        workflow.WorkflowComponents.OfType<ChecklistStep>().First().AnswerValue = YesNoType.Yes;

        // Readiness is read straight from the in-memory answers, with no save in between.
        Assert.False(workflow.Controller.IsReadyToComplete);
        Assert.False((await workflow.Finish(scope, Log.Logger, host.AdminId, "127.0.0.1")).IsSuccessful);

        // Once this last step is answered No, readiness becomes true, so a No answer counts toward
        // readiness just as Yes does.
        workflow.WorkflowComponents.OfType<ChecklistStep>().Last().AnswerValue = YesNoType.No;
        Assert.True(workflow.Controller.IsReadyToComplete);
    }

    [Theory]
    [InlineData(KnownStatusCase.Expired, true)]
    [InlineData(KnownStatusCase.Denied, true)]
    [InlineData(KnownStatusCase.Withdrawn, true)]
    [InlineData(KnownStatusCase.Completed, false)]
    [InlineData(KnownStatusCase.Funded, false)]
    public async Task UpdateStatus_ClosesOnlyForExpiredDeniedAndWithdrawn(KnownStatusCase status, bool closes)
    {
        var id = await host.Create(1);
        var (scope, workflow) = await host.Load(id);
        // Completed comes from the checklist statuses, Funded from the default arm, and the other
        // cases from the loan-funding statuses.
        var newStatus = status switch
        {
            KnownStatusCase.Expired => WorkflowStatus.LoanFundingStatuses.WorkflowExpired,
            KnownStatusCase.Denied => WorkflowStatus.LoanFundingStatuses.ApplicationDenied,
            KnownStatusCase.Withdrawn => WorkflowStatus.LoanFundingStatuses.Withdrawn,
            KnownStatusCase.Completed => WorkflowStatus.ChecklistStatuses.Completed,
            _ => WorkflowStatus.LoanFundingStatuses.LoanFunded,
        };

        await workflow.UpdateStatus(scope, Log.Logger, host.AdminId, "127.0.0.1", newStatus);

        // The in-memory status always takes the new value, but the stored row must match it only
        // when closes is true; for Completed and Funded its status id must differ.
        Assert.Equal(newStatus, workflow.InstanceProperties.WorkflowStatus);
        Assert.Equal(closes, host.Row(id).WorkflowStatusId == newStatus.StatusId);
    }

    /// <summary>
    /// An enum stands in for the statuses because InlineData arguments must be compile-time
    /// constants.
    /// </summary>
    public enum KnownStatusCase { Expired, Denied, Withdrawn, Completed, Funded }
}
