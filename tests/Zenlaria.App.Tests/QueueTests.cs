using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Lms.Pages;
using Zenlaria.App.Lms.Shared;
using Zenlaria.Shared.Api.Models.ActivityQueue;
using WorkflowQueuePage = Zenlaria.App.Lms.Pages.Workflow.Queue;

namespace Zenlaria.App.Tests;

/// <summary>The activity queue (J19), the workflow queue (J20).</summary>
public class QueueTests(AppHost host) : IClassFixture<AppHost>
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);

    /// <summary>Renders a page inside the app's MainLayout, as the router does.</summary>
    private static IRenderedComponent<MainLayout> InLayout<TPage>(BunitContext context) where TPage : IComponent
    {
        context.JSInterop.Setup<WindowSize>("getMediaSize").SetResult(new WindowSize { Width = 1600, Height = 900 });
        return context.Render<MainLayout>(p => p.Add(l => l.Body, b => { b.OpenComponent<TPage>(0); b.CloseComponent(); }));
    }

    [Fact]
    public async Task WorkflowQueuePagesAndFiltersByStatusAndName()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var page = InLayout<WorkflowQueuePage>(context);
        page.WaitForAssertion(() => Assert.StartsWith("1 - 10 of", page.Find(".workflow-queue-list-view .k-pager-info").TextContent), Wait);
        page.Find(".workflow-queue-list-view button[title='Go to the next page']").Click();
        page.WaitForAssertion(() => Assert.StartsWith("11 - ", page.Find(".workflow-queue-list-view .k-pager-info").TextContent), Wait);

        var status = page.FindAll(".k-multiselect select")[1];
        status.Change(status.QuerySelectorAll("option").First(o => o.TextContent == "In Progress").GetAttribute("value"));
        page.Find("form.workflow-filter-form").Submit();
        page.WaitForAssertion(() => Assert.All(page.FindAll(".workflow-queue-item .header-status"), s => Assert.Equal("In Progress", s.TextContent.Trim())), Wait);
        Assert.NotEmpty(page.FindAll(".workflow-queue-item"));

        page.Find("input[placeholder='workflow_queue_filter_customername_placeholder']").Input("garcia");
        page.Find("form.workflow-filter-form").Submit();
        page.WaitForAssertion(() => Assert.All(page.FindAll(".workflow-queue-item"), i => Assert.Contains("Daniel Garcia", i.TextContent)), Wait);
        Assert.NotEmpty(page.FindAll(".workflow-queue-item"));

        page.Find("input[placeholder='workflow_queue_filter_customername_placeholder']").Input("Nobody Matches");
        page.Find("form.workflow-filter-form").Submit();
        page.WaitForAssertion(() => Assert.Empty(page.FindAll(".workflow-queue-item")), Wait);
    }
}
