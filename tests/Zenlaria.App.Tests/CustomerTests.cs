/*
 * Drives the customer screens through bUnit against the API that the AppHost fixture runs in
 * process, and checks both what the screens render and what the API's store then holds. Each test
 * signs in, renders a page inside the main layout or a single component, and acts on the DOM. It
 * then waits in two ways: render-driven waits for markup, and the polled Eventually for records
 * read straight from the API's services through CustomerEndpoints. The fixture, and with it the
 * API and its store, is shared by every test in the class, so a value one test saves is still
 * there for the next.
 */
using System.Globalization;
using Bunit;
using LmsApi;
using Microsoft.Extensions.DependencyInjection;
using Zenlaria.App.Components.Customer;
using Zenlaria.App.Components.Note;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Lms.Pages.Customer;
using Zenlaria.App.Lms.Providers;
using Zenlaria.App.Lms.Shared;
using Zenlaria.Lms.Api.Enumeration;

using static Zenlaria.App.Tests.AppHost;

namespace Zenlaria.App.Tests;

/// <summary>Customer search, the customer page, general information, notes and a new application.</summary>
public class CustomerTests(AppHost host) : IClassFixture<AppHost>
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);

    /// <summary>
    /// Resolved from the API's own container rather than the app's, so assertions read the stored
    /// records directly and not through the app's HTTP calls.
    /// </summary>
    private Store Store => host.Api.Services.GetRequiredService<Store>();

    /// <summary>A signed-in context whose browser store holds no saved panel layout, so the page reads the shipped CustCompConfig.json.</summary>
    private async Task<BunitContext> SignedIn()
    {
        // The panel layouts must be set up before any customer page renders, because in loose mode
        // an interop call with no setup answers with a default value instead of the shipped
        // layout.
        var context = await host.CreateContext("admin", "zenlaria");
        ShippedPanelLayouts(context);
        return context;
    }

    /// <summary>The customer page as the router shows it: inside the main layout.</summary>
    private static IRenderedComponent<MainLayout> OpenCustomer(BunitContext context, int customerId) =>
        InLayout<Default>(context, nameof(Default.CustomerId), (int?)customerId);

    [Fact]
    public async Task SearchByLastNameListsTheMatchingCustomersAndAnUnknownNameNone()
    {
        await using var context = await SignedIn();

        // The rows can arrive after the first render, so only the first check waits; the table is
        // filled in one render, so the other checks read it at once.
        var found = context.Render<Search>(p => p.Add(s => s.Query, "Smith"));
        found.WaitForAssertion(() => Assert.Contains("Maria", found.Find("tbody").TextContent), Wait);
        Assert.Contains("John", found.Find("tbody").TextContent);
        Assert.DoesNotContain("Garcia", found.Find("tbody").TextContent);

        var none = context.Render<Search>(p => p.Add(s => s.Query, "Zyxwv"));
        none.WaitForAssertion(() => Assert.Contains("Total Results: 0", none.Markup), Wait);
    }

    [Fact]
    public async Task TheCustomerPageShowsItsPanelsWithItsData()
    {
        await using var context = await SignedIn();

        var page = OpenCustomer(context, 1001);

        // Once the email shows in the general information panel, the customer data has arrived, so
        // the layout and action panels are checked without further waiting.
        page.WaitForAssertion(() => Assert.Contains("maria.smith@mail.example", page.Find("#General_Information-CustInfoComp").TextContent), Wait);
        Assert.NotEmpty(page.FindAll("#CustomerComponents .draggable > div"));
        Assert.NotEmpty(page.FindAll("#CustActionsComp"));

        // The number starts masked in the panel; the toggle reveals it, and the reveal is awaited
        // as a render of its own.
        Assert.DoesNotContain("123-45-6781", page.Find("#General_Information-CustInfoComp").TextContent);
        page.Find("#General_Information-CustInfoComp .ssn-toggle").Click();
        page.WaitForAssertion(() => Assert.Contains("123-45-6781", page.Find("#General_Information-CustInfoComp").TextContent), Wait);
    }

    [Fact]
    public async Task AnEditedEmailIsSavedShownAndLogged()
    {
        CultureInfo.CurrentCulture = new CultureInfo("en-US"); // the form reads the birth date in the app's culture
        await using var context = await SignedIn();
        var page = OpenCustomer(context, 1004);
        page.WaitForElement("#info-edit", Wait).Click();

        page.WaitForElement("#email", Wait).Change("aisha.new@mail.example");
        page.Find("form.cust-info-edit").Submit();

        // The store is checked first and the panel second, so the test shows the value reached the
        // API before it checks the display.
        await Eventually(() => Assert.Equal("aisha.new@mail.example", CustomerEndpoints.Customers(Store).Find(1004).EmailAddress));
        page.WaitForAssertion(() => Assert.Contains("aisha.new@mail.example", page.Find("#General_Information-CustInfoComp").TextContent), Wait);

        page.Find("#changelog-btn").Click();
        page.WaitForAssertion(() => Assert.Contains("aisha.new@mail.example", page.Find(".changelog").TextContent), Wait);
    }

    [Fact]
    public async Task AnAdminSetsLegalStatusAndTheLegalDialogPutsTheLoansIntoLegal()
    {
        CultureInfo.CurrentCulture = new CultureInfo("en-US"); // the form reads the birth date in the app's culture
        await using var context = await SignedIn();
        var page = OpenCustomer(context, 1002);
        // The click sits inside the retry because the edit button exists only once the customer
        // has loaded.
        page.WaitForAssertion(() => page.Find("#info-edit").Click(), Wait);

        Pick(page, "#status", "Legal");
        page.Find("form.cust-info-edit").Submit();

        // The status id the API must hold for this customer once the Legal option has been saved.
        await Eventually(() => Assert.Equal(5u, CustomerEndpoints.Customers(Store).Find(1002).StatusId));
        // Saving Legal opens a dialog about the customer's loans; its save button is found by the
        // app's localized label, and the whole lookup is retried until the dialog renders.
        page.WaitForAssertion(() => page.FindAll(".k-dialog").Single(d => d.TextContent.Contains("Add Loans to Legal Status"))
            .QuerySelectorAll("button").First(b => b.TextContent == Text(context, "generic_save_label")).Click(), Wait);
        await Eventually(() => Assert.True(CustomerEndpoints.Loans(Store).Find(9503).IsLegal));
    }

    [Fact]
    public async Task ClearingARequiredFieldShowsItsMessageAndSavesNothing()
    {
        CultureInfo.CurrentCulture = new CultureInfo("en-US"); // the form reads the birth date in the app's culture
        await using var context = await SignedIn();
        var page = OpenCustomer(context, 1005);
        page.WaitForElement("#info-edit", Wait).Click();

        page.WaitForElement("#last_name", Wait).Change("");
        page.Find("form.cust-info-edit").Submit();

        // Either a Kendo form error or a Blazor validation message counts, whichever the form
        // renders for this field.
        page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll(".k-form-error, .validation-message")), Wait);
        Assert.Equal("Nguyen", CustomerEndpoints.Customers(Store).Find(1005).LastName);
    }

    [Fact]
    public async Task AnAddedNoteIsListed()
    {
        await using var context = await SignedIn();
        // Rendered on its own, without the page, so the component gets by hand the enabled flag,
        // the customer id as a uint and ObjectMaster.Customer.
        var notes = context.Render<NoteListComp>(p => p
            .Add(n => n.Enabled, true)
            .Add(n => n.RecordId, 1002u)
            .Add(n => n.ObjectMaster, ObjectMaster.Customer));

        notes.WaitForElement("#txtNoteContent", Wait).Change("Called about the payment date");
        notes.Find("#customer-note-component button").Click();

        notes.WaitForAssertion(() => Assert.Contains("Called about the payment date", notes.Markup), Wait);
    }

    [Fact]
    public async Task ANewApplicationIsCreatedAndReported()
    {
        await using var context = await SignedIn();
        var page = OpenCustomer(context, 1003);
        var before = CustomerEndpoints.Applications(Store).Where(a => a.CustomerId == 1003).Count;

        page.WaitForAssertion(() => page.FindAll("#CustActionsComp button")[0].Click(), Wait);
        // Choosing a purpose fills the loan types, so the type list is waited on before the amount
        // is set.
        page.WaitForElement("#purpose", Wait).Change("0");
        page.WaitForAssertion(() => Assert.Contains(page.FindAll("#type option"), o => o.TextContent == "Installment Loan"), Wait);
        page.Find("#loan_amount").Change("500");
        // Matching on "eview" finds the review button whether its label starts with an upper or a
        // lower case letter.
        page.FindAll(".k-dialog button").First(b => b.TextContent.Contains("eview")).Click();

        await Eventually(() => Assert.Equal(before + 1, CustomerEndpoints.Applications(Store).Where(a => a.CustomerId == 1003).Count));
        page.WaitForAssertion(() => Assert.Contains("Loan submitted to underwriting.", page.Markup), Wait);
    }

    [Fact]
    public async Task TheActionsOfACustomerWithoutATypeStillOfferAQuote()
    {
        // This is the API store's own customer object, so nulling its type changes what the API
        // serves; the finally block puts the type back, as the store outlives the test.
        var customer = CustomerEndpoints.Customers(Store).Find(1007);
        var type = customer.CustomerType;
        customer.CustomerType = null;
        try
        {
            await using var context = await SignedIn();
            // The actions component is rendered without the customer page, so customer 1007 is
            // loaded into the customer service by hand before the component renders.
            await context.Services.GetRequiredService<ICustomerService>().SetCustomerData(1007);
            var actions = context.Render<CustActionsComp>();

            actions.WaitForAssertion(() => Assert.Contains(actions.FindAll("#CustActionsComp button"), b => b.TextContent == Text(context, "customer_button_new_quote")), Wait);
        }
        finally
        {
            customer.CustomerType = type;
        }
    }

    [Fact]
    public async Task ANumberAnotherCustomerHoldsIsListedAsDuplicateAndNotSaved()
    {
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        // Stores a rule value in the API's ruleValues table and clears the app's static rules
        // cache, so the app reads the rules again rather than reusing those an earlier test
        // cached; the saved rule stays in the store afterwards.
        Store.Table<DocumentEndpoints.RuleRecord>("ruleValues").Save(new() { Name = "SsnEditable@11", Value = false });
        RulesProviderMemoryCache.ClearCache();
        await using var context = await SignedIn();
        var page = OpenCustomer(context, 1005);
        page.WaitForElement("#info-edit", Wait).Click();

        page.WaitForElement("#ssn", Wait).Change("123456784");
        page.Find("#confirm_ssn").Change("123456784");
        page.Find("form.cust-info-edit").Submit();

        page.WaitForAssertion(() => Assert.Contains("Johnson, Aisha", page.Find(".cust-info-duplicates").TextContent), Wait);
        // The stored number is still the seeded one, so the duplicate was reported and not saved.
        Assert.Equal("123456785", CustomerEndpoints.Customers(Store).Find(1005).Ssn);
    }

    [Fact]
    public async Task AnApplicationTheApiRefusesIsReportedAndNotCreated()
    {
        await using var context = await SignedIn();
        var page = OpenCustomer(context, 1006);

        page.WaitForAssertion(() => page.FindAll("#CustActionsComp button")[0].Click(), Wait);
        page.WaitForElement("#loan_amount", Wait).Change("0");
        page.FindAll(".k-dialog button").First(b => b.TextContent.Contains("eview")).Click();

        page.WaitForAssertion(() => Assert.Contains("The loan amount must be greater than zero.", page.Markup), Wait);
        Assert.Empty(CustomerEndpoints.Applications(Store).Where(a => a.CustomerId == 1006));
    }

    [Fact]
    public async Task AnAmountThatIsNoNumberIsReportedAndTheApplicationDialogComesBack()
    {
        await using var context = await SignedIn();
        var page = OpenCustomer(context, 1006);

        page.WaitForAssertion(() => page.FindAll("#CustActionsComp button")[0].Click(), Wait);
        page.WaitForElement("#loan_amount", Wait).Change("abc");
        page.FindAll(".k-dialog button").First(b => b.TextContent.Contains("eview")).Click();

        page.WaitForAssertion(() => Assert.Contains("'abc' was not in a correct format", page.Markup), Wait);
        // After the error, the application dialog opens again with its amount field.
        page.WaitForElement(".k-dialog #loan_amount", Wait);
        Assert.Empty(CustomerEndpoints.Applications(Store).Where(a => a.CustomerId == 1006));
    }

    [Fact]
    public async Task AStoreWhoseFetchWasCancelledIsFetchedWhenAskedForAgain()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var stores = context.Services.GetRequiredService<IStoreService>();
        Assert.Equal("Main Street", (await stores.GetStoreDetails(10)).StoreName);

        await Assert.ThrowsAnyAsync<Exception>(() => stores.GetStoreDetails(11, new CancellationToken(true)));

        // Asking for store 11 again must fetch it, not hand back the cancelled attempt.
        Assert.Equal("Riverside", (await stores.GetStoreDetails(11)).StoreName);
    }
}
