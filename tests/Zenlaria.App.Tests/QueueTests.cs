/*
 * Tests the activity queue and workflow queue pages, slot assignment, workflow locks, and the dev
 * page that creates a workflow with its attachments, all through bUnit against the fixture's API.
 * Each test finds the item it works on by reading the same data through the app's own providers,
 * then acts on the rendered item at the same index. This relies on the page listing items in the
 * order the provider returns them. A failed call is caused by pointing the session's
 * RelatedProducts.ApiUrl at a closed local port, and the address is restored afterwards. A slot
 * change is checked both in the markup and, polled with Eventually, in what the API then returns.
 */
using System.Net;
using System.Net.Sockets;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Workflow;
using Zenlaria.App.Components.Workflow.Components.Queue;
using Zenlaria.App.Lms.Core;
using Zenlaria.App.Lms.Pages;
using Zenlaria.App.Lms.Shared;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Api.Models.Actions;
using Zenlaria.Shared.Api.Models.ActivityQueue;
using Zenlaria.Shared.Workflow.Models;
using ActivityQueuePage = Zenlaria.App.Lms.Pages.ActivityQueue;
using DevCreate = Zenlaria.App.Lms.Pages.Workflow.dev.Create;
using WorkflowQueuePage = Zenlaria.App.Lms.Pages.Workflow.Queue;

using static Zenlaria.App.Tests.AppHost;

namespace Zenlaria.App.Tests;

/// <summary>The activity queue, the workflow queue, creating a workflow on the dev page.</summary>
public class QueueTests(AppHost host) : IClassFixture<AppHost>
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);

    [Fact]
    public async Task WorkflowQueuePagesAssignsASlotToOneselfAndFiltersByStatusAndName()
    {
        await using var context = await host.CreateContext("casey", "zenlaria2");
        var workflows = context.Services.GetRequiredService<IWorkflowProvider>();
        var page = InLayout<WorkflowQueuePage>(context);
        // The pager text starting 1 - 10 shows the first page of ten has loaded.
        page.WaitForAssertion(() => Assert.StartsWith("1 - 10 of", page.Find(".workflow-queue-list-view .k-pager-info").TextContent), Wait);

        // The provider's first page of ten matches the rendered page, so the index found here
        // points at the same rendered item.
        var first = (await workflows.GetPaginatedWorkflowQueueItems(new WorkflowQueueFilterOptions(), 1, 10)).Items.ToList();
        var at = first.FindIndex(w => w.AssignmentSlots.Any(s => !s.IsAssigned && s.CanAssignToSelf));
        // The slot's guid is kept so the API check can find that exact slot later.
        var slot = first[at].AssignmentSlots.First(s => !s.IsAssigned && s.CanAssignToSelf).SlotGuid;
        // The assign-to-self action is found by the app's localized label and retried until the
        // item renders.
        page.WaitForAssertion(() => page.FindAll(".workflow-queue-item")[at].QuerySelectorAll(".assignment-slot-item-action").First(a => a.TextContent.Contains(Text(context, "assignment_assign_self"))).Click(), Wait);
        page.WaitForAssertion(() => Assert.Contains("Casey Collector", page.FindAll(".workflow-queue-item")[at].QuerySelector(".assignment-slot-footer")!.TextContent), Wait);
        // Polled, as storing the assignment renders nothing further.
        await Eventually(async () => Assert.Equal("Casey Collector", (await workflows.GetWorkflowQueueItems(new WorkflowQueueFilterOptions())).Single(w => w.WorkflowId == first[at].WorkflowId).AssignmentSlots.Single(s => s.SlotGuid == slot).UserFullName));
        page.Find(".workflow-queue-list-view button[title='Go to the next page']").Click();
        page.WaitForAssertion(() => Assert.StartsWith("11 - ", page.Find(".workflow-queue-list-view .k-pager-info").TextContent), Wait);

        // The second multiselect holds the statuses.
        var status = page.FindAll(".k-multiselect select")[1];
        status.Change(status.QuerySelectorAll("option").First(o => o.TextContent == "In Progress").GetAttribute("value"));
        page.Find("form.workflow-filter-form").Submit();
        page.WaitForAssertion(() => Assert.All(page.FindAll(".workflow-queue-item .header-status"), s => Assert.Equal("In Progress", s.TextContent.Trim())), Wait);
        // Assert.All passes on an empty list, so a non-empty check follows; the name filter below
        // is checked the same way.
        Assert.NotEmpty(page.FindAll(".workflow-queue-item"));

        // Input fires the input event rather than change; the lower-case name must still match the
        // customer.
        page.Find("input[placeholder='workflow_queue_filter_customername_placeholder']").Input("garcia");
        page.Find("form.workflow-filter-form").Submit();
        page.WaitForAssertion(() => Assert.All(page.FindAll(".workflow-queue-item"), i => Assert.Contains("Daniel Garcia", i.TextContent)), Wait);
        Assert.NotEmpty(page.FindAll(".workflow-queue-item"));

        page.Find("input[placeholder='workflow_queue_filter_customername_placeholder']").Input("Nobody Matches");
        page.Find("form.workflow-filter-form").Submit();
        page.WaitForAssertion(() => Assert.Empty(page.FindAll(".workflow-queue-item")), Wait);
    }

    [Fact]
    public async Task AnUnassignTheApiNeverReceivedLeavesTheSlotWithItsUserAndCanBeMadeAgain()
    {
        // A stand-in of its own: the queue keeps the filter an earlier test left in casey's preferences.
        var own = new AppHost();
        // Started and disposed by hand, in finally, as it is no fixture.
        await own.InitializeAsync();
        try
        {
            await using var context = await own.CreateContext("casey", "zenlaria2");
            var workflows = context.Services.GetRequiredService<IWorkflowProvider>();
            // Read on a fresh API before the page renders, so the first page holds an unassigned
            // slot the user can take.
            var first = (await workflows.GetPaginatedWorkflowQueueItems(new WorkflowQueueFilterOptions(), 1, 10)).Items.ToList();
            var at = first.FindIndex(w => w.AssignmentSlots.Any(s => !s.IsAssigned && s.CanAssignToSelf));
            var slot = first[at].AssignmentSlots.First(s => !s.IsAssigned && s.CanAssignToSelf).SlotGuid;
            var page = InLayout<WorkflowQueuePage>(context);
            // Finds the footer again on each call, as a render replaces the elements.
            string Footer() => page.FindAll(".workflow-queue-item")[at].QuerySelector(".assignment-slot-footer")!.TextContent;
            page.WaitForAssertion(() => page.FindAll(".workflow-queue-item")[at].QuerySelectorAll(".assignment-slot-item-action").First(a => a.TextContent.Contains(Text(context, "assignment_assign_self"))).Click(), Wait);
            page.WaitForAssertion(() => Assert.Contains("Casey Collector", Footer()), Wait);

            // The app's calls take their API address from this session object, so switching its
            // ApiUrl after the render makes the next call fail.
            var products = context.Services.GetRequiredService<SessionContext>().RelatedProducts;
            var apiUrl = products.ApiUrl;
            products.ApiUrl = Unreachable();
            // Clicking the assigned user's name asks the API to unassign; with the API unreachable
            // the slot keeps its user.
            page.FindAll(".workflow-queue-item")[at].QuerySelector(".assignment-slot-item-user span")!.Click();
            page.WaitForAssertion(() => Assert.Contains("Casey Collector", Footer()), Wait);

            products.ApiUrl = apiUrl;
            page.FindAll(".workflow-queue-item")[at].QuerySelector(".assignment-slot-item-user span")!.Click();
            // The footer loses the user only once the unassign has gone through.
            page.WaitForAssertion(() => Assert.DoesNotContain("Casey Collector", Footer()), Wait);
            await Eventually(async () => Assert.False((await workflows.GetWorkflowQueueItems(new WorkflowQueueFilterOptions())).Single(w => w.WorkflowId == first[at].WorkflowId).AssignmentSlots.Single(s => s.SlotGuid == slot).IsAssigned));
        }
        finally
        {
            await own.DisposeAsync();
        }
    }

    /// <summary>An address on this machine where nothing listens, so a call to it fails as a call to an unreachable API does.</summary>
    private static string Unreachable()
    {
        // Port 0 lets the system pick a free port; stopping the listener frees it again, so
        // nothing listens there.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return $"http://127.0.0.1:{port}";
    }

    /// <summary>The queue item as the stand-in holds it now.</summary>
    private static async Task<ActivityQueueItem> Stored(IActivityQueueService queue, ActivityQueueItem item)
        => (await queue.GetQueueItems(1, 100)).Queue!.Single(q => q.Topic == item.Topic && q.TopicItemId == item.TopicItemId);

    [Fact]
    public async Task ActivityQueuePagesAssignsASlotToOneselfAssignsNextAndOpensAWorkflow()
    {
        await using var context = await host.CreateContext("casey", "zenlaria2");
        var queue = context.Services.GetRequiredService<IActivityQueueService>();
        var page = InLayout<ActivityQueuePage>(context);
        page.WaitForAssertion(() => Assert.StartsWith("1 - 10 of", page.Find(".activity-queue-list .k-pager-info").TextContent), Wait);
        page.Find(".activity-queue-list button[title='Go to the next page']").Click();
        var second = (await queue.GetQueueItems(2, 10)).Queue!.ToList();
        // Items are compared pairwise by title, so the rendered order must match the service's
        // order.
        page.WaitForAssertion(() => Assert.All(second.Zip(page.FindAll(".activity-queue-item")), p => Assert.Contains(p.First.Title, p.Second.TextContent)), Wait);
        Assert.StartsWith("11 - 20 of", page.Find(".activity-queue-list .k-pager-info").TextContent);

        var target = second.First(q => q.Slots.Any(s => !s.IsAssigned && s.CanAssignToSelf));
        // The index in the service's second page points at the same rendered item, whose first
        // action is assign-to-self.
        page.WaitForAssertion(() => page.FindAll(".activity-queue-item")[second.IndexOf(target)].QuerySelector(".assignment-slot-item-action")!.Click(), Wait);
        page.WaitForAssertion(() => Assert.Contains("Casey Collector", page.FindAll(".activity-queue-item")[second.IndexOf(target)].TextContent), Wait);
        await Eventually(async () => Assert.Contains((await Stored(queue, target)).Slots, s => s.UserFullName == "Casey Collector"));

        // Read before Ready is clicked, since afterwards that slot is taken. Ready is expected to
        // assign the first item in the queue with a slot the user can take.
        var next = (await queue.GetQueueItems(1, 100)).Queue!.First(q => q.Slots.Any(s => !s.IsAssigned && s.CanAssignToSelf));
        // ClickAsync waits for the event handler, so the assignment is stored before the next line
        // and needs no polling.
        await page.FindAll("button").Single(b => b.TextContent == "Ready").ClickAsync(new());
        Assert.Contains((await Stored(queue, next)).Slots, s => s.UserFullName == "Casey Collector");

        var at = second.FindIndex(q => q.ActionItems[0].Arguments is OpenWorkflow);
        var open = (OpenWorkflow)second[at].ActionItems[0].Arguments;
        page.FindAll(".activity-queue-item")[at].QuerySelectorAll("button").First(b => b.TextContent == "Open workflow").Click();
        // The navigation target is built from the action's customer id and workflow id.
        Assert.EndsWith($"/customernew/{open.CustomerId}/workflow/{open.WorkflowId}", context.Services.GetRequiredService<NavigationManager>().Uri);
    }

    [Fact]
    public async Task AnActivitySlotUnassignTheApiNeverReceivedLeavesTheSlotWithItsUserAndCanBeMadeAgain()
    {
        await using var context = await host.CreateContext("casey", "zenlaria2");
        var queue = context.Services.GetRequiredService<IActivityQueueService>();
        var items = (await queue.GetQueueItems(1, 10)).Queue!.ToList();
        var at = items.FindIndex(q => q.Slots.Any(s => !s.IsAssigned && s.CanAssignToSelf));
        var page = InLayout<ActivityQueuePage>(context);
        page.WaitForAssertion(() => page.FindAll(".activity-queue-item")[at].QuerySelector(".assignment-slot-item-action")!.Click(), Wait);
        page.WaitForAssertion(() => Assert.Contains("Casey Collector", page.FindAll(".activity-queue-item")[at].TextContent), Wait);

        var products = context.Services.GetRequiredService<SessionContext>().RelatedProducts;
        var apiUrl = products.ApiUrl;
        // Every call made from here on goes to a port where nothing listens.
        products.ApiUrl = Unreachable();
        page.FindAll(".activity-queue-item")[at].QuerySelector(".assignment-slot-item-user span")!.Click();
        page.WaitForAssertion(() => Assert.Contains("Casey Collector", page.FindAll(".activity-queue-item")[at].TextContent), Wait);

        products.ApiUrl = apiUrl;
        page.FindAll(".activity-queue-item")[at].QuerySelector(".assignment-slot-item-user span")!.Click();
        // With the address back, the second click unassigns the slot in the API.
        await Eventually(async () => Assert.DoesNotContain((await Stored(queue, items[at])).Slots, s => s.UserFullName == "Casey Collector"));
    }

    [Fact]
    public async Task ASupervisorOutsideTheTeamGivesItsSlotToAMemberThroughThePickerAndTakesItBack()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var queue = context.Services.GetRequiredService<IActivityQueueService>();
        var items = (await queue.GetQueueItems(1, 10)).Queue!.ToList();
        var at = items.FindIndex(q => q.Slots.Any(s => !s.IsAssigned && s.TeamName == "Collections"));
        var page = InLayout<ActivityQueuePage>(context);
        // For a user outside the team, the action reads assign rather than assign to self.
        page.WaitForAssertion(() => Assert.Equal(Text(context, "assignment_assign"), page.FindAll(".activity-queue-item")[at].QuerySelector(".assignment-slot-item-action")!.TextContent.Trim()), Wait);
        page.FindAll(".activity-queue-item")[at].QuerySelector(".assignment-slot-item-action")!.Click();
        // The picker lists the team's members, and in this order.
        page.WaitForAssertion(() => Assert.Equal(["Casey Collector", "Jordan Underwriter"], page.FindAll(".user-picker-window .user-card .name").Select(n => n.TextContent)), Wait);

        var slot = items[at].Slots.First(s => !s.IsAssigned && s.TeamName == "Collections").SlotGuid;
        page.FindAll(".user-picker-window .user-card")[1].Click();
        await Eventually(async () => Assert.Equal("Jordan Underwriter", (await Stored(queue, items[at])).Slots.Single(s => s.SlotGuid == slot).UserFullName));
        // The admin then takes the slot back by clicking the assigned user's name.
        page.WaitForAssertion(() => page.FindAll(".activity-queue-item")[at].QuerySelector(".assignment-slot-item-user span")!.Click(), Wait);
        await Eventually(async () => Assert.False((await Stored(queue, items[at])).Slots.Single(s => s.SlotGuid == slot).IsAssigned));
    }

    /// <summary>One workflow queue item, once it has rendered again with its lock looked up.</summary>
    private static IRenderedComponent<WorkflowQueueItemComponent> LookedUp(BunitContext context, WorkflowQueueItem item)
    {
        var cut = context.Render<WorkflowQueueItemComponent>(p => p.Add(c => c.WorkflowQueueItem, item).Add(c => c.WorkflowNavigator, new WorkflowNavigator()));
        // The first render comes before the lock lookup finishes, so the wait is for a second
        // render.
        cut.WaitForAssertion(() => Assert.True(cut.RenderCount > 1), Wait);
        return cut;
    }

    [Fact]
    public async Task AWorkflowLockedByAnotherUserShowsTheLockAndOnlyItsHolderCanOpenIt()
    {
        await using var holder = await host.CreateContext("casey", "zenlaria2");
        await using var other = await host.CreateContext("jordan", "zenlaria3");
        var workflows = other.Services.GetRequiredService<IWorkflowProvider>();
        var id = (await workflows.GetWorkflowQueueItems(new WorkflowQueueFilterOptions())).First().WorkflowId;
        var locks = holder.Services.GetRequiredService<IServiceLockProvider>();
        // Taken through the holder's own provider, so the lock is held under that user.
        await locks.Lock(id, ObjectMaster.Workflow);
        var item = (await workflows.GetWorkflowQueueItems(new WorkflowQueueFilterOptions())).Single(w => w.WorkflowId == id);

        // For the other user the last action is a div carrying a lock icon and the holder's name,
        // not a link.
        var locked = LookedUp(other, item).FindAll(".actions .icon-button").Last();
        Assert.Equal(("DIV", true), (locked.TagName, locked.QuerySelector(".k-i-lock") != null));
        Assert.Contains("Casey Collector", locked.TextContent);
        // For the holder the same action is an anchor.
        Assert.Equal("A", LookedUp(holder, item).FindAll(".actions .icon-button").Last().TagName);
        await locks.ReleaseLock(id, ObjectMaster.Workflow);
    }

    /// <summary>Sets the n-th id entry of a list on the dev page, again when a render replaced it.</summary>
    private static void Enter(IRenderedComponent<MainLayout> dev, string list, int n, string id)
        => dev.WaitForAssertion(() => dev.FindAll($"input[id^='{list}-id-entry-']")[n].Change(id), Wait);

    [Fact]
    public async Task DevPageCreatesAWorkflowWithTheChosenPrimaryCustomerAndLoan()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var dev = InLayout<DevCreate>(context);
        dev.WaitForAssertion(() => dev.Find("#definitions").Change(dev.FindAll("#definitions option").First(o => o.TextContent == "Identity verification").GetAttribute("value")), Wait);
        // Each click adds an id entry to its list. Two clicks on the first button make room for
        // customer entries 1 and 2, and one click on the second makes room for loan entry 1 beside
        // entry 0.
        dev.FindAll(".k-form-field > button")[0].Click();
        dev.WaitForAssertion(() => dev.FindAll(".k-form-field > button")[0].Click(), Wait);
        dev.WaitForAssertion(() => dev.FindAll(".k-form-field > button")[1].Click(), Wait);
        Enter(dev, "customer", 1, "1002");
        Enter(dev, "customer", 2, "1001");
        Enter(dev, "loan", 0, "9501");
        Enter(dev, "loan", 1, "9502");
        // These checkboxes mark customer 1001 and loan 9502 as the primary ones.
        dev.WaitForAssertion(() => dev.Find("#customer-id-1001").Change(true), Wait);
        dev.WaitForAssertion(() => dev.Find("#loan-id-9502").Change(true), Wait);
        dev.FindAll("form").First(f => f.QuerySelector("#definitions") != null).Submit();
        dev.WaitForAssertion(() => Assert.Contains("The form was submitted successfully.", dev.Markup), Wait);

        var workflows = context.Services.GetRequiredService<IWorkflowProvider>();
        // Max picks the newest workflow of definition 2 for customer 1001, the one just created.
        var created = (await workflows.GetWorkflowQueueItems(new WorkflowQueueFilterOptions { CustomerId = 1001, WorkflowDefinitionIds = [2] })).Max(w => w.WorkflowId);
        var attachments = (await workflows.GetWorkflowAttachmentPoints(created)).Select(a => (a.AttachmentType, a.AttachmentId, a.Priority));
        // Primaries get priority 0 and the others priority 1: customer 1001 at 0, customer 1002 at
        // 1, loan 9501 at 1, loan 9502 at 0. Order sorts the tuples, so the API's order does not
        // matter.
        Assert.Equal([(WorkflowAttachmentType.CustomerId, 1001u, 0u), (WorkflowAttachmentType.CustomerId, 1002u, 1u),
            (WorkflowAttachmentType.TransactionHeaderId, 9501u, 1u), (WorkflowAttachmentType.TransactionHeaderId, 9502u, 0u)], attachments.Order());
    }
}
