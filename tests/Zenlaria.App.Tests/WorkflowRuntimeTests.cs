/*
 * Drives the workflow UI from end to end through bUnit contexts made by the shared AppHost
 * fixture, each with its own services. Most tests create a workflow through IWorkflowProvider and
 * render WorkflowContainer for it. They then read its state back from the markup: the checkmark
 * class of each step, and whether the finish button is disabled. Two contexts on one workflow show
 * a change made in one window reaching the other, and a second user sees the workflow locked.
 * Other tests render FinishDialog and index list items on their own, check by reflection that each
 * component maps to its UI type, and dispose a connection whose host is already gone.
 */
using System.Runtime.CompilerServices;
using Bunit;
using Bunit.TestDoubles;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Workflow;
using Zenlaria.App.Components.Workflow.Components;
using Zenlaria.App.Components.Workflow.Components.Dialogs;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Tests;

/// <summary>A workflow run through WorkflowContainer, with the engine hosted by the stand-in.</summary>
public class WorkflowRuntimeTests(AppHost host) : IClassFixture<AppHost>
{
    /// <summary>
    /// Upper bound for every WaitForAssertion, so it is how long a test waits for pushed updates
    /// and re-renders before it fails.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);

    /// <summary>A new workflow of a seeded definition (1 checklist, 2 data verification) for customer 1001.</summary>
    private static Task<uint> NewWorkflow(BunitContext context, uint definitionId) =>
        context.Services.GetRequiredService<IWorkflowProvider>().AddWorkflow(new CreateWorkflowRequest
        {
            WorkflowDefinitionId = definitionId,
            Attachments = [new WorkflowAttachmentPoint(WorkflowAttachmentType.CustomerId, 1001)],
        });

    private static IRenderedComponent<WorkflowContainer> Open(BunitContext context, uint workflowId)
    {
        // Registers the watchActivity module with bUnit's JS interop before rendering, so the
        // container's import of it gets an answer.
        context.JSInterop.SetupModule(invocation => invocation.Identifier == "watchActivity");
        // The navigator comes from the same context's services, so any navigation it makes is
        // recorded by that context's NavigationManager.
        return context.Render<WorkflowContainer>(p => p
            .Add(c => c.WorkflowId, workflowId)
            .Add(c => c.WorkflowNavigator, context.Services.GetRequiredService<WorkflowNavigator>()));
    }

    /// <summary>
    /// Reads the step checkmarks in document order, mapping the "checked" class to "done" and any
    /// other to "open", so ["done", "open"] means the first step is complete and the second is not.
    /// </summary>
    private static string[] Marks(IRenderedComponent<WorkflowContainer> cut) =>
        cut.FindAll(".component-step .checkmark").Select(m => m.ClassList.Contains("checked") ? "done" : "open").ToArray();

    /// <summary>
    /// Find throws when no button matches, so this only fits views that render the controller. The
    /// locked view is checked with an empty FindAll instead.
    /// </summary>
    private static bool FinishDisabled(IRenderedComponent<WorkflowContainer> cut) =>
        cut.Find(".workflow-bottom .workflow-controller button").HasAttribute("disabled");

    [Fact]
    public async Task AnsweringAChecklistStepCompletesItInBothWindowsUndoingReopensItAndTheActivityDialogListsBoth()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var cut = Open(context, await NewWorkflow(context, 1));
        // Definition 1 yields two open checklist steps, and Finish stays disabled while any step
        // is open.
        cut.WaitForAssertion(() => Assert.Equal(["open", "open"], Marks(cut)), Wait);
        Assert.True(FinishDisabled(cut));
        await using var second = await host.CreateContext("admin", "zenlaria");
        // A second context opens the same workflow id and never clicks. Whatever it shows later
        // must reach it from the server, not from the first window's local state.
        var window = Open(second, cut.Instance.WorkflowId);
        window.WaitForAssertion(() => Assert.Equal(["open", "open"], Marks(window)), Wait);

        // Answering only the first step leaves the second open, so Finish must still be disabled
        // after the update.
        cut.FindAll(".component-step")[0].QuerySelector("button.k-toggle-button")!.Click();
        cut.WaitForAssertion(() => Assert.Equal(["done", "open"], Marks(cut)), Wait);
        window.WaitForAssertion(() => Assert.Equal(["done", "open"], Marks(window)), Wait);
        Assert.True(FinishDisabled(cut));
        // Clicking the same toggle again withdraws the answer, and both windows must fall back to
        // open.
        cut.FindAll(".component-step")[0].QuerySelector("button.k-toggle-button")!.Click();
        cut.WaitForAssertion(() => Assert.Equal(["open", "open"], Marks(cut)), Wait);
        window.WaitForAssertion(() => Assert.Equal(["open", "open"], Marks(window)), Wait);

        var provider = context.Services.GetRequiredService<IWorkflowProvider>();
        var workflowId = cut.Instance.WorkflowId;
        // Waits until the provider returns a StepUncompleted activity entry before opening the
        // history. This stops the dialog loading before the record it is expected to show exists.
        await AppHost.Eventually(async () => Assert.Contains(await provider.GetWorkflowActivity(workflowId, null), a => a.ActivityCategory == ActivityCategory.StepUncompleted));
        cut.Find(".workflow-container > .header .history-button").Click();
        cut.WaitForAssertion(() =>
        {
            // The dialog is searched for the enum member names, so it must render the activity
            // categories by name.
            var dialog = cut.Find(".history-window").TextContent;
            Assert.Contains(nameof(ActivityCategory.StepCompleted), dialog);
            Assert.Contains(nameof(ActivityCategory.StepUncompleted), dialog);
        }, Wait);
    }

    [Fact]
    public async Task AVerifiedDataVerificationWorkflowFinishesAndClosesWhileAnotherUserSeesItLocked()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        // Definition 2 has one data verification step, so a single mark is expected.
        var workflowId = await NewWorkflow(context, 2);
        var cut = Open(context, workflowId);
        cut.WaitForAssertion(() => Assert.Equal(["open"], Marks(cut)), Wait);

        // While the first context holds the workflow, a different user who opens it gets an error
        // naming the holder and no controller buttons. The using block disposes that context
        // before the first window goes on.
        await using (var other = await host.CreateContext("casey", "zenlaria2"))
        {
            var locked = Open(other, workflowId);
            locked.WaitForAssertion(() => Assert.Contains("Alex Admin", locked.Find(".error").TextContent), Wait);
            Assert.Empty(locked.FindAll(".workflow-controller button"));
        }

        // Manual verification is chosen first. Then the text entered in the full-text input is
        // confirmed, which is what completes the only step.
        cut.Find(".manual-verification .btn-group button").Click();
        cut.Find(".full-text-verification input").Change("Smith");
        cut.Find(".full-text-verification .btn-group button").Click();
        cut.WaitForAssertion(() => Assert.Equal(["done"], Marks(cut)), Wait);
        // Enabling of Finish is awaited on its own, since it may render after the checkmark does.
        cut.WaitForAssertion(() => Assert.False(FinishDisabled(cut)), Wait);

        cut.Find(".workflow-bottom .workflow-controller button").Click();
        // The success dialog is found by its resource key, which appears as it stands in the
        // markup here.
        cut.WaitForAssertion(() => Assert.Contains("workflow_common_finish_success_title", cut.Markup), Wait);
        cut.FindAll(".k-window button").First(b => b.TextContent.Contains("workflow_common_close")).Click();

        var navigation = (BunitNavigationManager)context.Services.GetRequiredService<NavigationManager>();
        // Closing the success dialog must navigate to the queue. The newest entry of bUnit's
        // navigation history is read with First.
        cut.WaitForAssertion(() => Assert.EndsWith("workflow/queue", navigation.History.First().Uri), Wait);
        // The workflow is read back from the provider, to show that finishing closed it in storage
        // and not only in the UI.
        var stored = await context.Services.GetRequiredService<IWorkflowProvider>().GetWorkflow(workflowId);
        Assert.True(stored.Workflow.InstanceProperties.WorkflowStatus.IsClosed);
    }

    [Fact]
    public async Task AFinishThatSucceedsAfterAFailedOneClosesTheWorkflowWhenTheDialogIsClosed()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var workflow = (await context.Services.GetRequiredService<IWorkflowProvider>().GetWorkflow(await NewWorkflow(context, 1))).Workflow;
        // An otherwise empty WorkflowContext is enough, because the test raises finish results on
        // it directly rather than through a controller.
        var workflowContext = new WorkflowContext(null, null, null, []);
        var cut = context.Render<FinishDialog>(p => p.Add(c => c.WorkflowContext, workflowContext).Add(c => c.Workflow, workflow)
            .Add(c => c.WorkflowNavigator, context.Services.GetRequiredService<WorkflowNavigator>()));
        var navigation = (BunitNavigationManager)context.Services.GetRequiredService<NavigationManager>();

        // Results are raised on the renderer's dispatcher because the dialog re-renders in
        // reaction to them.
        await cut.InvokeAsync(() => workflowContext.FinishWorkflow(new FinishWorkflowResult(false)));
        cut.FindAll(".k-window button").First(b => b.TextContent.Contains("workflow_common_close")).Click();
        await cut.InvokeAsync(() => workflowContext.FinishWorkflow(new FinishWorkflowResult(true)));
        cut.FindAll(".k-window button").First(b => b.TextContent.Contains("workflow_common_close")).Click();
        // Single history entry: closing after the failed finish navigated nowhere, and only the
        // close after the successful one went to the queue.
        Assert.EndsWith("workflow/queue", Assert.Single(navigation.History).Uri);
    }

    [Fact]
    public void EveryWorkflowUIInTheTreeIsFoundForItsStepHeaderOrController()
    {
        // Every type in the app assembly whose name ends in "UI", grouped by name. A duplicate
        // name makes Single fail below.
        var uis = typeof(WorkflowContainer).Assembly.GetTypes().Where(t => t.Name.EndsWith("UI")).ToLookup(t => t.Name);
        // Keeps only concrete IWorkflowComponent types that have a UI type named after them plus
        // "UI".
        var components = typeof(ChecklistStep).Assembly.GetTypes()
            .Where(t => typeof(IWorkflowComponent).IsAssignableFrom(t) && !t.IsAbstract && uis.Contains(t.Name + "UI")).ToList();

        // Guards against the filter matching nothing, which would let Assert.All pass vacuously.
        Assert.NotEmpty(components);
        // GetUninitializedObject makes an instance without running any constructor, so the
        // resolver has to pick the UI from the runtime type rather than from set properties.
        Assert.All(components, type => Assert.Equal(uis[type.Name + "UI"].Single(),
            UITypeResolver.GetUIType((IWorkflowComponent)RuntimeHelpers.GetUninitializedObject(type))));
    }

    /// <summary>An index entry as the workflow page lists it.</summary>
    private static IRenderedComponent<WorkflowIndexListItem> IndexEntry(BunitContext context, IWorkflowIndexItem item) =>
        context.Render<WorkflowIndexListItem>(p => p.Add(c => c.Value, item));

    /// <summary>
    /// Each call gets a new component id, and the header text gives the index entry something to
    /// show.
    /// </summary>
    private static ChecklistStep NewStep() => new() { WorkflowComponentId = Guid.NewGuid(), HeaderText = [new MultiLingualValue { CultureName = "en-US", Value = "Check identity" }] };

    private static bool Checked(IRenderedComponent<WorkflowIndexListItem> entry) =>
        entry.Find(".workflow-index-item-icon").ClassList.Contains("k-i-checkbox-checked");

    [Fact]
    public async Task AnIndexEntryIsCheckedWhenItsStepIsAnsweredOffTheRenderersThreadAsAHubEventIs()
    {
        await using var context = await host.CreateContext();
        var step = NewStep();
        var entry = IndexEntry(context, new WorkflowIndexItem(step));
        Assert.False(Checked(entry));

        // The answer is set on a thread-pool thread, off the renderer's dispatcher as a hub event
        // would be, and the entry must still pick it up and re-render.
        await Task.Run(() => step.AnswerValue = YesNoType.Yes);

        entry.WaitForAssertion(() => Assert.True(Checked(entry)), Wait);
    }

    [Fact]
    public async Task AGenericIndexEntryIsCheckedWhenItsOwnerReportsItsPropertiesUpdated()
    {
        await using var context = await host.CreateContext();
        var step = NewStep();
        // The generic entry reads its status through the delegate and is tied to the step as
        // owner. It is expected to refresh when that owner raises PropertiesUpdated.
        var entry = IndexEntry(context, new GenericWorkflowIndexItem(step.HeaderText, "comp-1", () => step.Status, step));
        Assert.False(Checked(entry));

        // This time the change is made on the dispatcher, so only the owner's update event can
        // tell the entry to refresh.
        await entry.InvokeAsync(() => step.AnswerValue = YesNoType.Yes);

        entry.WaitForAssertion(() => Assert.True(Checked(entry)), Wait);
    }

    [Fact]
    public async Task AWorkflowConnectionThatCouldNotConnectIsStillClosed()
    {
        // A private AppHost is started and then disposed, so the connection's server is gone
        // before Start. The shared fixture stays untouched.
        var own = new AppHost();
        await own.InitializeAsync();
        await using var context = await own.CreateContext("admin", "zenlaria");
        var connection = context.Services.GetRequiredService<WorkflowConnection>();
        await own.DisposeAsync();

        // ThrowsAnyAsync accepts any exception type, since only the failure itself matters.
        await Assert.ThrowsAnyAsync<Exception>(() => connection.Start(1));

        // Disposing after the failed start must still complete without throwing, or the test
        // fails.
        await connection.DisposeAsync();
    }
}
