/*
 * Drives admin pages through bUnit against the shared AppHost fixture. The fixture supplies a
 * signed-in render context and an in-process API whose Store the tests read directly. Each test
 * renders a page, often inside the main layout through InLayout, and acts on its markup. It then
 * checks the outcome twice: in the UI with WaitForAssertion, and in the Store through the awaited
 * Eventually helper, because saves reach the store asynchronously. All tests in the class share
 * one fixture and so one Store, so assertions filter or count records before and after rather than
 * assume an empty table.
 */
using Bunit;
using Bunit.TestDoubles;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.DependencyInjection;
using LmsApi;
using Zenlaria.App.Lms.Pages.Reports;
using Zenlaria.App.Lms.Pages.Setup;
using Zenlaria.App.Lms.Pages.toolbox;
using Zenlaria.App.Lms.Pages.Tools;

using static Zenlaria.App.Tests.AppHost;

namespace Zenlaria.App.Tests;

/// <summary>Teams, reports, tools, balance types and theme.</summary>
public class AdminTests(AppHost host) : IClassFixture<AppHost>
{
    /// <summary>
    /// Upper limit for each WaitForAssertion or WaitForState; bUnit retries the check on every
    /// render until it passes or this time runs out.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    /// <summary>
    /// Resolved from the API's services on each access, so the test reads the same store the app
    /// under test writes to.
    /// </summary>
    private Store Store => host.Api.Services.GetRequiredService<Store>();

    [Fact]
    public async Task TeamWithTwoMembersIsSavedAndListed()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var page = context.Render<ConfigureTeam>();
        page.WaitForElement("input#Name").Change("Night Shift");
        // The first picker button opens the user picker window; the wait that follows needs the
        // user cards loaded before either can be clicked.
        page.FindAll(".user-picker button")[0].Click();
        page.WaitForAssertion(() => Assert.Contains(page.FindAll(".user-card .name"), c => c.TextContent == "Casey Collector"), Wait);
        page.FindAll(".user-card").First(c => c.TextContent.Contains("Casey Collector")).Click();
        page.FindAll(".user-card").First(c => c.TextContent.Contains("Jordan Underwriter")).Click();
        // The picker window is closed through its titlebar action before the team form is
        // submitted with the last submit button on the page.
        page.Find(".user-picker-window .k-window-titlebar-action").Click();
        page.FindAll("button[type=submit]").Last().Click();

        await Eventually(() => Assert.Contains(AdminEndpoints.Teams(Store).All(), t => t.Name == "Night Shift"));
        // Order() makes the check independent of click order: the two chosen users must be stored
        // as member ids 2 and 3.
        Assert.Equal(new uint[] { 2, 3 }, AdminEndpoints.Teams(Store).All().Single(t => t.Name == "Night Shift").MemberUserIds.Order());
        var list = InLayout<ListTeams>(context);
        list.WaitForAssertion(() => Assert.Contains(list.FindAll("tr"), r => r.TextContent.Contains("Night Shift") && r.TextContent.Contains("Casey Collector, Jordan Underwriter")), Wait);
        // The list's changelog must also record the new team's name, not just the table.
        list.Find("#changelog-btn").Click();
        list.WaitForAssertion(() => Assert.Contains("Night Shift", list.Find(".changelog").TextContent), Wait);
    }

    [Fact]
    public async Task TeamWithoutNameShowsItsMessageAndIsNotSaved()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        // Counted before rendering, so the check below proves the empty submit added no team,
        // whatever other tests saved into the shared store.
        var before = AdminEndpoints.Teams(Store).All().Count;
        var page = context.Render<ConfigureTeam>();
        page.WaitForElement("button[type=submit]").Click();

        // The validation message is matched by its resource key as it appears in the markup.
        page.WaitForAssertion(() => Assert.Contains("team_name_validation", page.Markup), Wait);
        Assert.Equal(before, AdminEndpoints.Teams(Store).All().Count);
    }

    [Fact]
    public async Task TeamListSendsUsersWithoutTheConfigureTeamsGroupAway()
    {
        await using var context = await host.CreateContext("casey", "zenlaria2");
        // Cast to bUnit's navigation manager so the test can read the navigation history it
        // records.
        var navigation = (BunitNavigationManager)context.Services.GetRequiredService<NavigationManager>();
        var layout = InLayout<ListTeams>(context);

        // A user without the group is sent to errors/no-access, and the team list markup is never
        // rendered.
        layout.WaitForAssertion(() => Assert.Contains(navigation.History, h => h.Uri == "errors/no-access"), Wait);
        Assert.Empty(layout.FindAll(".list-teams"));
    }

    [Fact]
    public async Task AchReportListsTheSchedulesSentInTheDateRangeOnly()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        // Begin is six days before today and end five days after, both as yyyy-MM-dd, so the range
        // spans twelve days counting both ends.
        var (begin, end) = ($"{DateTime.Today.AddDays(-6):yyyy-MM-dd}", $"{DateTime.Today.AddDays(5):yyyy-MM-dd}");
        // The date filters are placed in the current URI before rendering; the heading asserted
        // below echoes them back.
        context.Services.GetRequiredService<NavigationManager>().NavigateTo($"reports/report/70?sdteb={begin}&sdted={end}");
        var page = context.Render<Report>(p => p.Add(r => r.ReportId, 70));

        // Of the four known schedules only ACH-9901 and ACH-9902 may appear; the other two must be
        // filtered out by the range.
        page.WaitForAssertion(() => Assert.Contains("ACH-9901", page.Markup), Wait);
        Assert.Contains("ACH-9902", page.Markup);
        Assert.DoesNotContain("ACH-9900", page.Markup);
        Assert.DoesNotContain("ACH-9903", page.Markup);
        Assert.Contains($"Send Between: {begin} and {end}", page.Markup);
    }

    [Fact]
    public async Task BulkUploadSendsTheChosenFileToTheStandIn()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var layout = InLayout<BulkDataUpload>(context);
        // The InputFile only exists once the page has loaded, so the upload waits for it first.
        layout.WaitForState(() => layout.FindComponents<InputFile>().Count > 0, Wait);
        // The content "id,amount\n1,20\n" is 9 + 1 + 4 + 1 = 15 characters, which is the length
        // the stored upload is checked against.
        layout.FindComponent<InputFile>().UploadFiles(InputFileContent.CreateFromText("id,amount\n1,20\n", "balances.csv"));
        // The Submit button is found and clicked inside the retry, since it may not be rendered
        // until the upload has been processed.
        layout.WaitForAssertion(() => layout.FindAll("button").First(b => b.TextContent == "Submit").Click(), Wait);

        await Eventually(() => Assert.Contains(AdminEndpoints.Uploads(Store).All(), u => u.Name == "balances.csv" && u.Content.Length == 15));
    }

    [Fact]
    public async Task PayingTwoDisbursementsFormsOneBatchAndTheyLeaveTheQueue()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var layout = InLayout<DisbursementQueue>(context);
        // A known queue row must be listed before paying, or pay-all could act on an unloaded
        // queue.
        layout.WaitForAssertion(() => Assert.Contains("101-1002-9503", layout.Markup), Wait);
        layout.FindAll("button").First(b => b.TextContent == "disbursementqueue_payall").Click();
        // Pay-all opens a window; only its process-payment button completes the payment.
        layout.WaitForAssertion(() => layout.FindAll(".k-window button").First(b => b.TextContent == "disbursementqueue_processpayment").Click(), Wait);

        // The two paid rows leave the queue while the third listed row must remain.
        layout.WaitForAssertion(() => Assert.DoesNotContain("101-1002-9503", layout.Markup), Wait);
        Assert.DoesNotContain("101-1001-9501", layout.Markup);
        Assert.Contains("102-1005-9504", layout.Markup);
        // Exactly one batch may exist, holding queue ids 9951 and 9952 in any order.
        var batch = Assert.Single(QueueEndpoints.PaymentBatches(Store).All());
        Assert.Equal(new uint[] { 9951, 9952 }, batch.LoanFundingQueueIds.Order());
    }

    [Fact]
    public async Task BalanceTypeAddedIsListedAndDeletedOneIsGone()
    {
        await using var context = await host.CreateContext("support@vendor-staff.example", "zenlaria5");
        var page = context.Render<AddAdditionalBalanceType>();
        page.WaitForElement(".balance-type-add input").Change("Tow fee");
        page.Find(".balance-type-add button").Click();
        page.WaitForAssertion(() => Assert.Contains(page.FindAll(".balance-type-item"), i => i.TextContent.Contains("Tow fee")), Wait);

        // Deletes a type already present through the button inside its item; the type added above
        // must survive the delete.
        page.FindAll(".balance-type-item").First(i => i.TextContent.Contains("Repo fee")).QuerySelector("button").Click();
        page.WaitForAssertion(() => Assert.DoesNotContain(page.FindAll(".balance-type-item"), i => i.TextContent.Contains("Repo fee")), Wait);
        Assert.Contains(page.FindAll(".balance-type-item"), i => i.TextContent.Contains("Tow fee"));
    }

    [Fact]
    public async Task ThemeColourSavedIsAppliedAfterAReload()
    {
        // The first context is disposed before the second is created, so the reload sees only what
        // was saved.
        await using (var context = await host.CreateContext("admin", "zenlaria"))
        {
            var layout = InLayout<Theme>(context);
            layout.WaitForElement(".color-picker-dropdown input").Change("#123456");
            layout.FindAll("button").First(b => b.TextContent == "Save").Click();
            var navigation = (BunitNavigationManager)context.Services.GetRequiredService<NavigationManager>();
            // Saving navigates; a non-empty history marks the save as finished before the context
            // is disposed.
            layout.WaitForAssertion(() => Assert.NotEmpty(navigation.History), Wait);
        }

        await using var reloaded = await host.CreateContext("admin", "zenlaria");
        // The reloaded context's setStyles JS call must carry the saved colour as the --color-1
        // CSS variable.
        Assert.Contains(reloaded.JSInterop.Invocations["setStyles"], i => ((string)i.Arguments[0]).Contains("--color-1: #123456;"));
    }
}
