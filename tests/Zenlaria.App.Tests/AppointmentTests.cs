/*
 * Exercises the customer page's appointment section, CustApptComp, for a customer chosen through
 * ICustomerService.SetCustomerData, which is called before the component renders. The tests drive
 * the add/edit Kendo window by selectors and by localized labels from Text. They confirm each
 * result both in the listed markup and in the appointments the API keeps in its Store. The On and
 * Click helpers wrap every action in WaitForAssertion, because the window re-renders after each
 * change and earlier element references go stale.
 */
using Bunit;
using LmsApi;
using Microsoft.Extensions.DependencyInjection;
using Zenlaria.App.Components.Customer.Appointment;
using Zenlaria.App.Components.Services;

using static Zenlaria.App.Tests.AppHost;

namespace Zenlaria.App.Tests;

/// <summary>The customer page's appointments section, its add/edit window (AppointmentComp) and its history.</summary>
public class AppointmentTests(AppHost host) : IClassFixture<AppHost>
{
    /// <summary>
    /// Upper limit for each retried wait in this class.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
    /// <summary>
    /// Matches the add/edit window but not the confirmation dialog, which also carries k-window but
    /// adds k-dialog.
    /// </summary>
    private const string Window = ".k-window:not(.k-dialog)";

    /// <summary>
    /// The API's store, read to check what the section actually saved.
    /// </summary>
    private Store Store => host.Api.Services.GetRequiredService<Store>();

    /// <summary>Acts on an element once it is rendered (re-found on each try, as the window re-renders).</summary>
    private static void On(IRenderedComponent<CustApptComp> view, string selector, Action<AngleSharp.Dom.IElement> act)
        => view.WaitForAssertion(() => act(view.Find(selector)), Wait);

    /// <summary>
    /// Clicks the last element matching the selector whose trimmed text equals the label, retrying
    /// until such an element exists.
    /// </summary>
    private static void Click(IRenderedComponent<CustApptComp> view, string selector, string text)
        => view.WaitForAssertion(() => view.FindAll(selector).Last(b => b.TextContent.Trim() == text).Click(), Wait);

    /// <summary>
    /// The whole add, edit, history and delete sequence runs many waits in turn, so the test gets a
    /// 60 second limit.
    /// </summary>
    [Fact(Timeout = 60_000)]
    public async Task AppointmentsAreAddedEditedDeletedAndListedInTheHistory()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        // Customer 1001 is selected before rendering, so the section loads that customer's
        // appointments.
        await context.Services.GetRequiredService<ICustomerService>().SetCustomerData(1001);
        var section = context.Render<CustApptComp>();
        // Reads the list text afresh on each call, so it reflects the latest render.
        string Listed() => section.Find(".appt-list").TextContent;
        // Only appointments carrying this note are counted, so appointments already held for
        // customer 1001 don't affect the checks.
        List<Zenlaria.Shared.Api.Models.Customer.CustomerAppointment> Stored() => CustomerSectionEndpoints.Appointments(Store).Where(a => a.CustomerId == 1001 && a.Notes == "Bring the title").ToList();
        // A known appointment being listed shows the section has finished loading.
        section.WaitForAssertion(() => Assert.Contains("Payment promise", Listed()), Wait);

        // The add window, submitted empty: the subject is required and nothing is saved.
        On(section, "#appointment-add", e => e.Click());
        // Waits for the subject field so the form exists before it is submitted empty.
        section.WaitForElement($"{Window} form #subject", Wait);
        On(section, $"{Window} form", e => e.Submit());
        section.WaitForAssertion(() => Assert.Contains(Text(context, "customer_appointment_subject_is_required"), section.Find(Window).TextContent), Wait);
        // The refused submit must have saved nothing.
        Assert.Empty(Stored());

        Pick(section, $"{Window} #subject", "Document drop-off");
        // Three days ahead at 10:00, in the yyyy-MM-ddTHH:mm form a datetime-local input takes.
        Set(section, $"{Window} #appointment-datepicker", DateTime.Today.AddDays(3).AddHours(10).ToString("yyyy-MM-ddTHH:mm"));
        Set(section, $"{Window} #note", "Bring the title");
        On(section, $"{Window} form", e => e.Submit());
        section.WaitForAssertion(() => Assert.Contains("Document drop-off", Listed()), Wait);
        Assert.Single(Stored());

        // Edit it (the latest appointment is listed last): another subject and an amount.
        section.WaitForAssertion(() => section.FindAll(".appt .k-i-pencil").Last().Click(), Wait);
        Pick(section, $"{Window} #subject", "Follow-up call");
        Set(section, $"{Window} #commitment-amount", "75");
        On(section, $"{Window} form", e => e.Submit());
        section.WaitForAssertion(() => Assert.Contains("Follow-up call", Listed()), Wait);
        // The amount typed as text "75" must be stored as the decimal 75.
        Assert.Equal(75m, Stored().Single().CommitmentAmount);

        // The history lists it beside the kept one.
        Click(section, "button", Text(context, "customer_history"));
        // The history must list the new appointment beside the one already kept.
        section.WaitForAssertion(() => Assert.Contains("Bring the title", section.Find("#AppointmentHistory").TextContent), Wait);
        Assert.Contains("Called back", section.Find("#AppointmentHistory").TextContent);

        // Delete it from its edit window, through the confirmation.
        section.WaitForAssertion(() => section.FindAll(".appt .k-i-pencil").Last().Click(), Wait);
        // The first delete button is in the edit window and the second confirms in the dialog;
        // they must be clicked in that order.
        Click(section, $"{Window} button", Text(context, "generic_delete_label"));
        Click(section, ".k-dialog button", Text(context, "generic_delete_label"));
        section.WaitForAssertion(() => Assert.DoesNotContain("Follow-up call", Listed()), Wait);
        // After the confirmation the appointment is gone from the store as well as the list.
        Assert.Empty(Stored());
    }

    [Fact]
    public async Task TheLoansAnAppointmentReadsAreThoseOfItsCustomer()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var customers = context.Services.GetRequiredService<ICustomerService>();
        await customers.SetCustomerData(1001);
        // Every loan returned while 1001 is selected belongs to 1001; after switching to 1002
        // exactly one loan comes back, owned by 1002, so nothing from the earlier customer is
        // kept.
        Assert.All(await customers.GetFullLoanHistory(), l => Assert.Equal(1001u, l.CustomerId));
        await customers.SetCustomerData(1002);
        Assert.Equal([1002u], (await customers.GetFullLoanHistory())!.Select(l => l.CustomerId));
    }

    [Fact(Timeout = 60_000)]
    public async Task AMonthlyScheduleOnAWeekdayIsStoredWithItsWeekAndRecurs()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        await context.Services.GetRequiredService<ICustomerService>().SetCustomerData(1002);
        var section = context.Render<CustApptComp>();
        // The monthly part of the schedule tab (the one holding its months label); a radio button or an option by its label.
        AngleSharp.Dom.IElement Monthly(string selector, int index) => section.FindAll($"{Window} .appointment-schedule-container")
            .Last(c => c.TextContent.Contains(Text(context, "customer_appointment_schedule_number_of_months_label"))).QuerySelectorAll(selector)[index];
        // Checks a radio by finding the label with the localized text and changing the input its
        // for attribute names.
        void Radio(string key) => section.WaitForAssertion(() =>
            section.Find($"{Window} #{section.FindAll($"{Window} label.k-radio-label").First(l => l.TextContent.Trim() == Text(context, key)).GetAttribute("for")}").Change(true), Wait);
        // Sets the select at that index in the monthly part to the value of the option whose text
        // is the localized label.
        void Choose(int select, string key) => section.WaitForAssertion(() =>
            Monthly("select", select).Change(Monthly("select", select).QuerySelectorAll("option").First(o => o.TextContent.Trim() == Text(context, key)).GetAttribute("value")), Wait);
        // Single() fails unless exactly one stored appointment carries this note, then returns its
        // schedule.
        Zenlaria.Shared.Api.Models.Customer.Schedule Stored() => CustomerSectionEndpoints.Appointments(Store).Where(a => a.Notes == "Second Tuesday").Single().AppointmentSchedule;

        On(section, "#appointment-add", e => e.Click());
        Pick(section, $"{Window} #subject", "Document drop-off");
        Set(section, $"{Window} #appointment-datepicker", DateTime.Today.AddDays(3).AddHours(10).ToString("yyyy-MM-ddTHH:mm"));
        Set(section, $"{Window} #note", "Second Tuesday");
        Click(section, $"{Window} .k-tabstrip-items li", "Schedule");
        // The checkbox on the schedule tab turns the schedule on, which exposes the recurrence
        // options.
        On(section, $"{Window} .k-tabstrip-content input.k-checkbox", e => e.Change(true));
        Radio("customer_appointment_schedule_monthly_option");
        // Sets the number of months to 1.
        section.WaitForAssertion(() => Monthly(".k-numerictextbox input", 0).Change("1"), Wait);
        // The second monthly option, whose two selects then choose the week in the month and the
        // weekday.
        Radio("customer_appointment_schedule_monthly_radio_button_2");
        Choose(0, "customer_appointment_schedule_day_second_option");
        Choose(1, "customer_appointment_dow_tuesday");
        Radio("customer_appointment_schedue_enddate_radio_button_1");
        On(section, $"{Window} form", e => e.Submit());

        // The week is stored as the word the schedule is read back by, so the schedule has dates.
        await Eventually(() => Assert.Equal("Second", Stored().MonthlyDayof));
        // The stored schedule must yield at least one occurrence date.
        Assert.NotEmpty(CustomerSectionEndpoints.Occurrences(Stored()));
    }
}
