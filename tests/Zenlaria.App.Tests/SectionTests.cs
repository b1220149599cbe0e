/*
 * Renders each customer profile section component with bUnit and drives it the way a user would:
 * open the add or edit dialog, submit it empty to see the validation message, fill the fields,
 * save, and then check both the rendered list and the records held in the API host's Store. Open
 * logs in as admin and selects the customer in ICustomerService before any section is rendered,
 * while OpenPage renders the whole customer page inside the main layout. Every UI step is retried
 * through WaitForAssertion or WaitForElement with the shared ten-second Wait, because saves and
 * lookups complete asynchronously after a click or submit. The AppHost fixture is shared by all
 * tests in the class, so tests that add records outside the UI remove them again in finally
 * blocks.
 */
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using LmsApi;
using Zenlaria.App.Components.Services;

using static Zenlaria.App.Tests.AppHost;

namespace Zenlaria.App.Tests;

/// <summary>The customer profile sections, each rendered on its own for a seeded customer.</summary>
public class SectionTests(AppHost host) : IClassFixture<AppHost>
{
    /// <summary>
    /// Resolved from the API host's service provider on each access, so assertions read the backend
    /// records directly instead of going back through the UI.
    /// </summary>
    private Store Store => host.Api.Services.GetRequiredService<Store>();

    /// <summary>
    /// Every test that calls this renders its section only after the customer has been set on the
    /// context's ICustomerService, so the section starts with that customer already selected.
    /// </summary>
    private async Task<BunitContext> Open(uint customerId)
    {
        var context = await host.CreateContext("admin", "zenlaria");
        await context.Services.GetRequiredService<ICustomerService>().SetCustomerData(customerId);
        return context;
    }

    /// <summary>
    /// WaitForAssertion retries the lambda until it stops throwing. Last throws while no enabled
    /// button has exactly this trimmed text, so the click waits for the button to appear and become
    /// enabled. If several buttons match, the last one in document order is clicked.
    /// </summary>
    private static void ClickButton(IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> section, string text)
        => section.WaitForAssertion(() => section.FindAll("button").Last(b => b.TextContent.Trim() == text && !b.HasAttribute("disabled")).Click(), Wait);

    /// <summary>Delete in the edit dialog, then Delete in the confirmation that replaces it.</summary>
    private static void DeleteConfirmed(IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> view, string label)
    {
        // The first click opens the confirmation. The wait below holds the second click until no
        // form is left inside a dialog, so the second click lands on the confirmation's button and
        // not on the edit dialog's button with the same label.
        ClickButton(view, label);
        view.WaitForAssertion(() => Assert.Empty(view.FindAll(".k-dialog form")), Wait);
        ClickButton(view, label);
    }

    /// <summary>
    /// Static, so it is initialised before any test runs, even though it is declared after the
    /// helpers that use it.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    /// <summary>The customer page as the router shows it (inside the main layout), with the shipped panel layouts.</summary>
    private static IRenderedComponent<Zenlaria.App.Lms.Shared.MainLayout> OpenPage(BunitContext context, int customerId)
    {
        // Installs the panel layouts before the page renders, so which sections appear on the page
        // depends on those layouts.
        ShippedPanelLayouts(context);
        // nameof ties the parameter name to the page's CustomerId property, so renaming that
        // property cannot silently leave the parameter unset.
        return InLayout<Zenlaria.App.Lms.Pages.Customer.Default>(context, nameof(Zenlaria.App.Lms.Pages.Customer.Default.CustomerId), (int?)customerId);
    }

    /// <summary>
    /// Covers address validation, two adds and an edit of the last listed address. It checks the
    /// stored count only around the rejected submit.
    /// </summary>
    [Fact]
    public async Task AddressesAreAddedEditedAndRequireTheirFields()
    {
        await using var context = await Open(1003);
        var section = context.Render<Zenlaria.App.Components.Customer.Address.CustAddressComp>();
        IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> view = section;
        // The baseline count lets the rejected submit below prove that nothing was stored,
        // whatever addresses the seed already gives customer 1003.
        var before = CustomerSectionEndpoints.AddressesOf(Store, 1003).Count;
        foreach (var street in new[] { "1 First St", "2 Second St" })
        {
            section.WaitForAssertion(() => section.Find("#addresses-add").Click(), Wait);
            // Waits for the state field so the empty submit happens on a fully rendered form.
            section.WaitForElement(".k-dialog form #state", Wait);
            // Only the first pass submits the empty form. The second pass goes straight to filling
            // the fields.
            if (street == "1 First St")
            {
                section.Find(".k-dialog form").Submit();
                section.WaitForAssertion(() => Assert.Contains("Address Line 1 is required", section.Find(".k-dialog").TextContent), Wait);
                // The required-field message alone does not show that nothing was saved, so the
                // store count is compared with the baseline as well.
                Assert.Equal(before, CustomerSectionEndpoints.AddressesOf(Store, 1003).Count);
            }
            Pick(view, ".k-dialog #type", value: "0");
            Set(view, ".k-dialog #Address1", street);
            Set(view, ".k-dialog #City", "Dallas");
            Pick(view, ".k-dialog #state", value: "10");
            Set(view, ".k-dialog #Zip", "75201");
            // The dialog is submitted by its form element, not by a button, so any button click
            // handlers are skipped.
            section.Find(".k-dialog form").Submit();
            // The new street showing in the list means both the save and the refresh of the list
            // have completed.
            section.WaitForAssertion(() => Assert.Contains(street, section.Find(".address-container").TextContent), Wait);
        }
        Assert.Contains("1 First St", section.Find(".address-container").TextContent);

        // Edits the last pencil icon among the address items, which the test expects to be the
        // address it added most recently.
        section.WaitForAssertion(() => section.FindAll(".address-item .k-i-pencil").Last().Click(), Wait);
        Set(view, ".k-dialog #City", "Houston");
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.Contains("Houston", section.Find(".address-container").TextContent), Wait);
        // Checks the stored record, not only the rendered text, so a list that changed only on
        // screen would fail here.
        Assert.Contains(CustomerSectionEndpoints.AddressesOf(Store, 1003), a => a.City == "Houston");
    }

    /// <summary>
    /// Covers the phone verification path: a required number, a rejected PIN, a PIN taken from the
    /// outbox, a second unverified phone, then an edit and a delete.
    /// </summary>
    [Fact]
    public async Task PhonesAreAddedEditedDeletedAndVerifiedByPin()
    {
        await using var context = await Open(1004);
        var section = context.Render<Zenlaria.App.Components.Customer.Phone.CustPhoneComp>();
        IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> view = section;
        // Re-reads the list's text on every call, so each wait sees the latest render.
        string Listed() => section.Find("#Phone-CustPhoneComp").TextContent;
        // Counted before any change. At the end exactly one phone should remain added, the
        // verified one.
        var before = Store.Table<Zenlaria.Shared.Api.Models.Customer.CustomerPhone>("phones").Where(p => p.CustomerId == 1004).Count;

        section.WaitForAssertion(() => section.Find("#phone-add").Click(), Wait);
        Pick(view, ".k-dialog #type", value: "3");
        section.Find(".k-dialog form").Submit();
        // With only the type chosen, the submit must show the localised "number required" text and
        // store nothing.
        section.WaitForAssertion(() => Assert.Contains(Text(context, "customer_phone_number_required"), section.Find(".k-dialog").TextContent), Wait);
        Assert.Equal(before, Store.Table<Zenlaria.Shared.Api.Models.Customer.CustomerPhone>("phones").Where(p => p.CustomerId == 1004).Count);

        Set(view, ".k-dialog #Number", "5125550188");
        // Verify sends the PIN for the number typed above. A wrong PIN is tried first, so the
        // error path runs before the success path.
        ClickButton(view, Text(context, "generic_verify"));
        Set(view, ".k-dialog #VbtPin", "x1x2");
        ClickButton(view, Text(context, "generic_confirm"));
        section.WaitForAssertion(() => Assert.Contains(Text(context, "customer_phone_pin_incorrect"), section.Find(".k-dialog").TextContent), Wait);
        // The last four characters of the newest outbox entry are typed as the PIN.
        Set(view, ".k-dialog #VbtPin", CustomerSectionEndpoints.Outbox(Store).Last()[^4..]);
        ClickButton(view, Text(context, "generic_confirm"));
        section.WaitForAssertion(() => Assert.Contains(Text(context, "customer_phone_number_verified"), section.Find(".k-dialog").TextContent), Wait);
        // Saving after verification stores the phone. The list shows the ten typed digits
        // formatted as (512) 555-0188.
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.Contains("(512) 555-0188", Listed()), Wait);

        // The second phone skips verification entirely, so it can be told apart from the verified
        // one below.
        section.WaitForAssertion(() => section.Find("#phone-add").Click(), Wait);
        Pick(view, ".k-dialog #type", value: "1");
        Set(view, ".k-dialog #Number", "5125550199");
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.Contains("(512) 555-0199", Listed()), Wait);
        // Single also proves the verified number was stored exactly once, and that it kept its
        // verified flag after the second phone was added.
        Assert.True(Store.Table<Zenlaria.Shared.Api.Models.Customer.CustomerPhone>("phones").Where(p => p.Number == "5125550188").Single().IsVerified);

        // The last pencil belongs to the most recently added phone, 0199, which is renamed to 0177
        // and then deleted. The verified 0188 stays.
        section.WaitForAssertion(() => section.FindAll(".k-i-pencil").Last().Click(), Wait);
        Set(view, ".k-dialog #Number", "5125550177");
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.Contains("(512) 555-0177", Listed()), Wait);
        section.WaitForAssertion(() => section.FindAll(".k-i-pencil").Last().Click(), Wait);
        section.WaitForElement(".k-dialog #Number", Wait);
        DeleteConfirmed(view, Text(context, "generic_delete_label"));
        section.WaitForAssertion(() => Assert.DoesNotContain("(512) 555-0177", Listed()), Wait);
        // Two phones were added and one deleted, so the customer has one phone more than at the
        // start.
        Assert.Equal(before + 1, Store.Table<Zenlaria.Shared.Api.Models.Customer.CustomerPhone>("phones").Where(p => p.CustomerId == 1004).Count);
    }

    /// <summary>
    /// Covers bank validation, routing lookup, masking of account numbers and an edit that also
    /// sets a custom field.
    /// </summary>
    [Fact]
    public async Task BanksAreAddedEditedAndMasked()
    {
        await using var context = await Open(1005);
        var section = context.Render<Zenlaria.App.Components.Customer.Bank.CustBankComp>();
        IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> view = section;
        section.WaitForAssertion(() => section.Find("#bank-add").Click(), Wait);
        section.WaitForElement(".k-dialog form #routingNumber", Wait);
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.Contains(Text(context, "customer_bank_routing_number_required"), section.Find(".k-dialog").TextContent), Wait);
        // Single assumes customer 1005 starts with exactly one bank. It also confirms that the
        // rejected submit stored nothing.
        Assert.Single(CustomerSectionEndpoints.BanksOf(Store, 1005));
        foreach (var (routing, account) in new[] { ("111000025", "123456789"), ("114000093", "987654321") })
        {
            // After the rejected submit the dialog is still open, so the first pass reuses it.
            // Later passes start after a successful save has closed it and must open it again.
            if (section.FindAll(".k-dialog #routingNumber").Count == 0) section.WaitForAssertion(() => section.Find("#bank-add").Click(), Wait);
            Pick(view, ".k-dialog #bankType", value: "0");
            Set(view, ".k-dialog #routingNumber", routing);
            // Verify looks up the routing number. The wait below holds until that lookup has
            // filled in a bank name, because the account number is typed only after it.
            ClickButton(view, "Verify");
            section.WaitForAssertion(() => Assert.NotEmpty(section.Find(".k-dialog #bankName").GetAttribute("value")), Wait);
            Set(view, ".k-dialog #accountNumber", account);
            section.Find(".k-dialog form").Submit();
            // Only the last four digits of the account are checked. For 123456789 that is 6789.
            section.WaitForAssertion(() => Assert.Contains(account[^4..], section.Find("#Bank-CustBankComp").TextContent), Wait);
        }
        Assert.Contains("First National", section.Find("#Bank-CustBankComp").TextContent);
        // The full account number must never appear in the masked list.
        Assert.DoesNotContain("987654321", section.Find("#Bank-CustBankComp").TextContent);

        section.WaitForAssertion(() => section.FindAll("#Bank-CustBankComp .k-i-pencil").Last().Click(), Wait);
        Set(view, ".k-dialog #bankName", "River Bank East");
        // Fills the first custom-field input. The stored record must then carry that value under
        // the field named Branch Code.
        Set(view, ".k-dialog .custom-fields input", "BR-0042");
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.Contains("River Bank East", section.Find("#Bank-CustBankComp").TextContent), Wait);
        Assert.Contains(CustomerSectionEndpoints.BanksOf(Store, 1005), b => b.Name == "River Bank East" && b.CustomFields.Single(f => f.FieldName == "Branch Code").Value == "BR-0042");
    }

    /// <summary>Only Show_full_SSN users may unmask an account number; only access_veristop users ask VeriStop, which knows the lender's bad accounts.</summary>
    [Theory]
    [InlineData("admin", "zenlaria", 1005u, "000555000111", "veristop_success_message")]
    [InlineData("admin", "zenlaria", 1001u, "000123456789", "veristop_no_match")]
    [InlineData("casey", "zenlaria2", 1001u, null, null)]
    public async Task AccountNumbersUnmaskAndVeriStopAnswersOnlyForTheirGroups(string user, string password, uint customerId, string? unmasked, string? veriStop)
    {
        // This test logs in with the theory's user instead of calling Open, so group permissions
        // decide what the section offers.
        await using var context = await host.CreateContext(user, password);
        await context.Services.GetRequiredService<ICustomerService>().SetCustomerData(customerId);
        var section = context.Render<Zenlaria.App.Components.Customer.Bank.CustBankComp>();
        string Listed() => section.Find("#Bank-CustBankComp").TextContent;
        // Before anything is clicked, every listing shows the eight-asterisk mask.
        section.WaitForAssertion(() => Assert.Contains("********", Listed()), Wait);
        // The unmask toggle must exist exactly when the row expects an unmasked number. For
        // casey's row, with null, it must be absent.
        Assert.Equal(unmasked != null, section.FindAll(".bank-account-toggle").Any());
        if (unmasked != null)
        {
            // Clicking the toggle must reveal the customer's full stored account number in the
            // list.
            section.WaitForAssertion(() => section.Find(".bank-account-toggle").Click(), Wait);
            section.WaitForAssertion(() => Assert.Contains(unmasked, Listed()), Wait);
        }

        section.WaitForAssertion(() => section.Find("#Bank-CustBankComp .k-i-pencil").Click(), Wait);
        section.WaitForElement(".k-dialog #routingNumber", Wait);
        // Matches the button's untrimmed text. Its presence must line up with whether the row
        // expects a VeriStop answer.
        var button = section.FindAll(".k-dialog button").Where(b => b.TextContent == Text(context, "veristop_validate_button_label"));
        Assert.Equal(veriStop != null, button.Any());
        // casey has no VeriStop button, so that row ends here.
        if (veriStop == null) return;
        ClickButton(section, Text(context, "veristop_validate_button_label"));
        // The answer differs by customer: 1005 expects the success message and 1001 expects no
        // match.
        section.WaitForAssertion(() => Assert.Contains(Text(context, veriStop), section.Find(".k-dialog").TextContent), Wait);
    }

    /// <summary>
    /// Covers employer validation, two adds, a double submit that must save once, and an edit.
    /// </summary>
    [Fact]
    public async Task EmployersAreAddedEditedAndRequireTheirFields()
    {
        await using var context = await Open(1006);
        var section = context.Render<Zenlaria.App.Components.Customer.Employer.CustEmpComp>();
        IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> view = section;
        string Listed() => section.Find("#Employer-CustEmpComp").TextContent;
        section.WaitForAssertion(() => section.Find("#employers-add").Click(), Wait);
        section.WaitForElement(".k-dialog form #pay-amount", Wait);
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.Contains(Text(context, "customer_employer_name_required"), section.Find(".k-dialog").TextContent), Wait);
        // The rejected submit must not have stored the first employer name.
        Assert.DoesNotContain(CustomerSectionEndpoints.EmployersOf(Store, 1006), e => e.Name == "Acme Tools");
        foreach (var name in new[] { "Acme Tools", "Bolt Works" })
        {
            // Reuses the dialog left open by the rejected submit, and opens a new one on later
            // passes.
            if (section.FindAll(".k-dialog #pay-amount").Count == 0) section.WaitForAssertion(() => section.Find("#employers-add").Click(), Wait);
            Pick(view, ".k-dialog #income-type", value: "0");
            Set(view, ".k-dialog #Name", name);
            Set(view, ".k-dialog #pay-amount", "1200");
            Pick(view, ".k-dialog #pay-frequency", value: "1");
            // Both submits are made while this thread holds Store.Gate. The assertion after the
            // loop then allows exactly one Acme Tools record, so the repeated submit must not add
            // a duplicate.
            lock (Store.Gate) // the stand-in holds the save until the submits are made
            {
                section.Find(".k-dialog form").Submit();
                if (name == "Acme Tools") section.Find(".k-dialog form").Submit(); // saved again while the first save is pending
            }
            section.WaitForAssertion(() => Assert.Contains(name, Listed()), Wait);
        }
        Assert.Contains("Acme Tools", Listed());
        // Single fails if the double submit above stored two Acme Tools records.
        Assert.Single(CustomerSectionEndpoints.EmployersOf(Store, 1006), e => e.Name == "Acme Tools");

        section.WaitForAssertion(() => section.FindAll("#Employer-CustEmpComp .k-i-pencil").Last().Click(), Wait);
        Set(view, ".k-dialog #Name", "Bolt Works Ltd");
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.Contains("Bolt Works Ltd", Listed()), Wait);
        // Pay frequency option 1, picked when adding, must be stored with the name Bi-Weekly and
        // must survive the rename.
        Assert.Contains(CustomerSectionEndpoints.EmployersOf(Store, 1006), e => e.Name == "Bolt Works Ltd" && e.PayFreqName == "Bi-Weekly");
    }

    /// <summary>An employer update (a save, or the pay stub date a workflow step sets) keeps ActiveOnly's filter.</summary>
    [Fact]
    public async Task AnActiveOnlyEmployerListStaysActiveAfterAnUpdate()
    {
        // One inactive and one active employer for customer 1001. Only the inactive one exists
        // when the section first renders.
        var added = new[] { new Zenlaria.Shared.Api.Models.Customer.EmployerDetail { CustomerId = 1001, CompanyId = 1, Name = "Old Diner", IsActive = false }, new Zenlaria.Shared.Api.Models.Customer.EmployerDetail { CustomerId = 1001, CompanyId = 1, Name = "Pier Works", IsActive = true } };
        CustomerSectionEndpoints.Employers(Store).Save(added[0]);
        try
        {
            await using var context = await Open(1001);
            // ActiveOnly is set on the component, so the first render must leave the inactive Old
            // Diner out.
            var section = context.Render<Zenlaria.App.Components.Customer.Employer.CustEmpComp>(p => p.Add(e => e.ActiveOnly, true));
            section.WaitForAssertion(() => Assert.Contains("Acme Hospital", section.Find("#Employer-CustEmpComp").TextContent), Wait);
            Assert.DoesNotContain("Old Diner", section.Find("#Employer-CustEmpComp").TextContent);

            // The active employer is saved only after rendering. The refresh below must bring it
            // in while still leaving Old Diner out.
            CustomerSectionEndpoints.Employers(Store).Save(added[1]);
            // Runs the refresh on the component's dispatcher, as a workflow step would, so the
            // section reacts to the update event.
            await section.InvokeAsync(context.Services.GetRequiredService<ICustomerService>().RefreshCustomerEmployers);
            section.WaitForAssertion(() => Assert.Contains("Pier Works", section.Find("#Employer-CustEmpComp").TextContent), Wait);
            Assert.DoesNotContain("Old Diner", section.Find("#Employer-CustEmpComp").TextContent);
        }
        finally
        {
            // Removes both records so other tests on customer 1001 see only the seeded employers.
            foreach (var employer in added) CustomerSectionEndpoints.Employers(Store).Delete(employer.Id);
        }
    }

    /// <summary>An employer panel taken off the page stops answering the update event (it no longer fetches the list again).</summary>
    [Fact]
    public async Task ARemovedEmployerPanelNoLongerReloadsOnAnUpdate()
    {
        var added = new Zenlaria.Shared.Api.Models.Customer.EmployerDetail { CustomerId = 1001, CompanyId = 1, Name = "Late Works", IsActive = true };
        // Disposal must come after the first render has loaded the seeded employer, so the panel
        // has already subscribed.
        await using var context = await Open(1001);
        var service = context.Services.GetRequiredService<ICustomerService>();
        var section = context.Render<Zenlaria.App.Components.Customer.Employer.CustEmpComp>();
        section.WaitForAssertion(() => Assert.Contains("Acme Hospital", section.Find("#Employer-CustEmpComp").TextContent), Wait);
        // Removes every rendered component before the new employer is saved.
        await context.DisposeComponentsAsync();

        CustomerSectionEndpoints.Employers(Store).Save(added);
        try
        {
            // The refresh runs on the renderer's dispatcher, because that is where the disposed
            // panel's handler would have run.
            await context.Renderer.Dispatcher.InvokeAsync(service.RefreshCustomerEmployers);
            // The fixed delay gives any refetch started by the refresh time to finish before the
            // check.
            await Task.Delay(500);
            // The service's list must still lack Late Works, showing that no panel fetched the
            // list again after disposal.
            Assert.DoesNotContain(await service.GetCustomerEmployers(), e => e.Name == "Late Works");
        }
        finally
        {
            CustomerSectionEndpoints.Employers(Store).Delete(added.Id);
        }
    }

    /// <summary>
    /// Covers identification validation, two adds, an edit and a delete of the last listed ID.
    /// </summary>
    [Fact]
    public async Task IdentificationsAreAddedEditedDeletedAndRequireTheirFields()
    {
        await using var context = await Open(1002);
        var section = context.Render<Zenlaria.App.Components.Customer.Id.CustIdComp>();
        IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> view = section;
        string Listed() => section.Find("#Id-CustIdComp").TextContent;
        var before = Store.Table<Zenlaria.Shared.Api.Models.Customer.CustomerIdentification>("identifications").Where(x => x.CustomerId == 1002).Count;
        section.WaitForAssertion(() => section.Find("#id-add").Click(), Wait);
        // Waits for a required-field label so the empty submit happens on a rendered form.
        section.WaitForElement(".k-dialog form label.required-field", Wait);
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.Contains(Text(context, "customer_id_number_is_required"), section.Find(".k-dialog").TextContent), Wait);
        foreach (var number in new[] { "TX1234567", "TX7654321" })
        {
            if (section.FindAll(".k-dialog #IdNumber").Count == 0) section.WaitForAssertion(() => section.Find("#id-add").Click(), Wait);
            Pick(view, ".k-dialog #type", value: "0");
            Set(view, ".k-dialog #IdNumber", number);
            Pick(view, ".k-dialog #state", value: "10");
            // Issue and expiry dates are typed as yyyy-MM-dd text into the date inputs.
            Set(view, ".k-dialog #id_issued_on_date", "2020-01-15");
            Set(view, ".k-dialog #id_expiration_date", "2030-01-15");
            section.Find(".k-dialog form").Submit();
            section.WaitForAssertion(() => Assert.Contains(number, Listed()), Wait);
        }
        Assert.Contains("TX1234567", Listed());

        // Renames the most recently added ID from TX7654321 to TX7654322, then deletes it.
        section.WaitForAssertion(() => section.FindAll("#Id-CustIdComp .k-i-pencil").Last().Click(), Wait);
        Set(view, ".k-dialog #IdNumber", "TX7654322");
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.Contains("TX7654322", Listed()), Wait);
        section.WaitForAssertion(() => section.FindAll("#Id-CustIdComp .k-i-pencil").Last().Click(), Wait);
        section.WaitForElement(".k-dialog #IdNumber", Wait);
        DeleteConfirmed(view, Text(context, "generic_delete_label"));
        section.WaitForAssertion(() => Assert.DoesNotContain("TX7654322", Listed()), Wait);
        // Two IDs were added and one deleted, so one more remains than at the start.
        Assert.Equal(before + 1, Store.Table<Zenlaria.Shared.Api.Models.Customer.CustomerIdentification>("identifications").Where(x => x.CustomerId == 1002).Count);
    }

    /// <summary>
    /// Covers expense validation, two adds, an edit of the amount and a delete.
    /// </summary>
    [Fact]
    public async Task ExpensesAreAddedEditedDeletedAndRequireTheirType()
    {
        await using var context = await Open(1002);
        var section = context.Render<Zenlaria.App.Components.Customer.Expenses.CustExpensesComp>();
        IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> view = section;
        string Listed() => section.Find("#Expenses-CustExpensesComp").TextContent;
        var before = CustomerSectionEndpoints.ExpensesOf(Store, 1002).Count;
        // The expense section's add button carries the id employers-add.
        section.WaitForAssertion(() => section.Find("#employers-add").Click(), Wait);
        section.WaitForElement(".k-dialog form #expense-type", Wait);
        section.Find(".k-dialog form").Submit();
        // With no type chosen, the submit must show the localised "expense not selected" text and
        // store nothing.
        section.WaitForAssertion(() => Assert.Contains(Text(context, "customer_expenses_expense_not_selected"), section.Find(".k-dialog").TextContent), Wait);
        Assert.Equal(before, CustomerSectionEndpoints.ExpensesOf(Store, 1002).Count);
        foreach (var (type, amount) in new[] { ("1", "123.00"), ("3", "456.00") })
        {
            if (section.FindAll(".k-dialog #expense-type").Count == 0) section.WaitForAssertion(() => section.Find("#employers-add").Click(), Wait);
            Pick(view, ".k-dialog #expense-type", value: type);
            // Drops the last three characters, so "123.00" is typed as 123. The list must show it
            // back as 123.00.
            Set(view, ".k-dialog #customer-expense-monthly-amount", amount[..^3]);
            section.Find(".k-dialog form").Submit();
            section.WaitForAssertion(() => Assert.Contains(amount, Listed()), Wait);
        }
        // One of the two picked types must be listed with the name Utilities.
        Assert.Contains("Utilities", Listed());

        section.WaitForAssertion(() => section.FindAll("#Expenses-CustExpensesComp .k-i-pencil").Last().Click(), Wait);
        // Typed as 789 and expected back as 789.00, which the following delete then looks for.
        Set(view, ".k-dialog #customer-expense-monthly-amount", "789");
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.Contains("789.00", Listed()), Wait);
        section.WaitForAssertion(() => section.FindAll("#Expenses-CustExpensesComp .k-i-pencil").Last().Click(), Wait);
        section.WaitForElement(".k-dialog #expense-type", Wait);
        DeleteConfirmed(view, Text(context, "generic_delete_label"));
        section.WaitForAssertion(() => Assert.DoesNotContain("789.00", Listed()), Wait);
        // Two expenses were added and one deleted, so one more remains than at the start.
        Assert.Equal(before + 1, CustomerSectionEndpoints.ExpensesOf(Store, 1002).Count);
    }

    /// <summary>
    /// Covers vehicle validation, refusal of a VIN already held by another vehicle, two adds and an
    /// edit.
    /// </summary>
    [Fact]
    public async Task VehiclesAreAddedEditedWithVinChecks()
    {
        await using var context = await Open(1003);
        var section = context.Render<Zenlaria.App.Components.Customer.Vehicle.CustVehiclePropComp>();
        IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> view = section;
        string Listed() => section.Find("#Vehicle-CustVehiclePropComp").TextContent;
        // Assumes customer 1003 has no vehicles, so every check of Stored below compares with
        // zero.
        int Stored() => CustomerSectionEndpoints.Vehicles(Store).Where(v => v.CustomerId == 1003).Count;
        section.WaitForAssertion(() => section.Find("#vehicle-add").Click(), Wait);
        section.WaitForElement(".k-dialog form #customer_vehicle_vin", Wait);
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.NotEmpty(section.FindAll(".k-dialog .k-form-error")), Wait);
        Assert.Equal(0, Stored());

        // A VIN another customer's vehicle has is refused; Black Book decodes a known one.
        Pick(view, ".k-dialog #customer_vehicle_type", value: "0");
        // This VIN is refused with an error notification, and nothing is stored.
        Set(view, ".k-dialog #customer_vehicle_vin", "4T1B11HK5JU000001");
        Set(view, ".k-dialog #customer_vehicle_make", "Toyota");
        Set(view, ".k-dialog #customer_vehicle_model", "Camry");
        Pick(view, ".k-dialog #customer_vehicle_year", value: "8");
        section.Find(".k-dialog form").Submit();
        section.WaitForElement(".k-dialog .k-notification-error", Wait);
        Assert.Equal(0, Stored());
        // Only the VIN changes. Make, model and year stay filled from the refused attempt, so the
        // resubmit saves the Camry.
        Set(view, ".k-dialog #customer_vehicle_vin", "1HGCV1F30KA000003");
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.Contains("Camry", Listed()), Wait);
        section.WaitForAssertion(() => section.Find("#vehicle-add").Click(), Wait);
        Pick(view, ".k-dialog #customer_vehicle_type", value: "0");
        Set(view, ".k-dialog #customer_vehicle_vin", "1FTEW1EF0GK000009");
        Set(view, ".k-dialog #customer_vehicle_make", "Ford");
        Set(view, ".k-dialog #customer_vehicle_model", "Ranger");
        // Year is picked by option value, not by its text.
        Pick(view, ".k-dialog #customer_vehicle_year", value: "10");
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.Contains("Ranger", Listed()), Wait);
        Assert.Contains("Camry", Listed());

        // The Ford is the last listed vehicle, so its model becomes Maverick.
        section.WaitForAssertion(() => section.FindAll("#Vehicle-CustVehiclePropComp .k-i-pencil").Last().Click(), Wait);
        Set(view, ".k-dialog #customer_vehicle_model", "Maverick");
        section.Find(".k-dialog form").Submit();
        section.WaitForAssertion(() => Assert.Contains("Maverick", Listed()), Wait);
        // The rename must reach the stored record for customer 1003, not only the list.
        Assert.Contains(CustomerSectionEndpoints.Vehicles(Store).All(), v => v.CustomerId == 1003 && v.VehicleModel == "Maverick");
    }

    /// <summary>A personal property item is checked by the personal property rules as its fields change, as it is when saved.</summary>
    [Fact]
    public async Task APersonalPropertyItemIsCheckedByThePropertyRules()
    {
        // The rule is saved before the context is opened, and the cache is cleared, so the rules
        // provider reads the new value.
        var rules = Store.Table<DocumentEndpoints.RuleRecord>("ruleValues");
        var rule = rules.Save(new() { Name = "TitleLoanRuleAllowTitleLoanSecurePersonalPropery", Value = true });
        Zenlaria.App.Lms.Providers.RulesProviderMemoryCache.ClearCache();
        try
        {
            await using var context = await Open(1006);
            var section = context.Render<Zenlaria.App.Components.Customer.Vehicle.CustVehiclePropComp>();
            IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> view = section;
            section.WaitForAssertion(() => section.Find("#vehicle-add").Click(), Wait);
            // Switches the dialog to personal property. The clicked text is the localised string
            // for the key Personal.
            ClickButton(view, Text(context, "Personal"));
            Set(view, ".k-dialog #customer_vehicle_make", "Yamaha");
            Set(view, ".k-dialog #customer_vehicle_model", "U1 Piano");
            // A negative deductible is typed, yet the assertion below allows no form error while
            // the dialog is still being edited.
            Set(view, ".k-dialog #InsuranceDeductibleAmount", "-50");
            Assert.Empty(section.FindAll(".k-dialog .k-form-error"));

            section.Find(".k-dialog form").Submit();
            section.WaitForAssertion(() => Assert.Contains("U1 Piano", section.Find("#Vehicle-CustVehiclePropComp").TextContent), Wait);
            // PropType 1 marks the stored item as personal property.
            Assert.Contains(CustomerSectionEndpoints.Vehicles(Store).All(), v => v.CustomerId == 1006 && v.VehicleModel == "U1 Piano" && v.PropType == 1);
        }
        finally
        {
            // The rule is removed and the cache cleared again, so later tests see the rules as
            // seeded.
            rules.Delete(rule);
            Zenlaria.App.Lms.Providers.RulesProviderMemoryCache.ClearCache();
        }
    }

    /// <summary>Black Book fills the form from a VIN it holds, clears it for one it does not, and shows its error for a malformed one.</summary>
    [Theory]
    [InlineData("1HGCV1F30KA000456", "Honda", null)]
    [InlineData("5YJ3E1EA7KF000001", "", "Vin was not found by Blackbook.")]
    [InlineData("1HGCV1F30", "", "The VIN must be 17 characters.")]
    public async Task BlackBookLooksTheVehicleUpByItsVin(string vin, string make, string? notice)
    {
        // Each row starts from a new add dialog for customer 1006, with the make preset to Tesla
        // so that any change made by the lookup shows.
        await using var context = await Open(1006);
        var section = context.Render<Zenlaria.App.Components.Customer.Vehicle.CustVehiclePropComp>();
        IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> view = section;
        section.WaitForAssertion(() => section.Find("#vehicle-add").Click(), Wait);
        // Picks the vehicle type by its text, not by its value.
        Pick(view, ".k-dialog #customer_vehicle_type", "Passenger");
        Set(view, ".k-dialog #customer_vehicle_make", "Tesla");
        Set(view, ".k-dialog #customer_vehicle_vin", vin);
        // After the lookup, the make field shows what it did: a known VIN replaces Tesla with
        // Honda, while an unknown or malformed VIN empties it.
        ClickButton(view, "Black Book");
        section.WaitForAssertion(() =>
        {
            Assert.Equal(make, section.Find(".k-dialog #customer_vehicle_make").GetAttribute("value"));
            // With no notice expected, the dialog must instead contain Accord, the model that the
            // lookup fills in.
            Assert.Contains(notice ?? "Accord", section.Find(".k-dialog").InnerHtml);
        }, Wait);
    }

    /// <summary>
    /// Covers additional info that will not save until its yes/no answer is given, two adds, a
    /// change to the answer and a delete.
    /// </summary>
    [Fact]
    public async Task AdditionalInfoIsAddedEditedDeletedAndRequiresItsType()
    {
        await using var context = await Open(1004);
        var section = context.Render<Zenlaria.App.Components.Customer.Additional_Info.CustAddInfoComp>();
        IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> view = section;
        string Listed() => section.Find("#Additional_Info-CustAddInfoComp").TextContent;
        int Stored() => CustomerSectionEndpoints.AdditionalInfo(Store).Where(a => a.CustomerId == 1004).Count;
        var before = Stored();
        // Each pass opens a new dialog and picks the information type by its text.
        foreach (var name in new[] { "Bankruptcy inquiry", "Verbal consent" })
        {
            section.WaitForAssertion(() => section.Find("#id-add").Click(), Wait);
            Pick(view, ".k-dialog #informationType", name);
            if (name == "Bankruptcy inquiry")
            {
                // On the first pass Save is clicked before an answer is chosen. After a short
                // pause the dialog must still be open and nothing stored.
                section.WaitForAssertion(() => ClickButton(view, Text(context, "generic_save_label")), Wait);
                await Task.Delay(500);
                Assert.NotEmpty(section.FindAll(".k-dialog #informationType"));
                Assert.Equal(before, Stored());
            }
            // Answering Yes and then saving stores the entry and lists its type name.
            ClickButton(view, Text(context, "generic_yes_capitalized"));
            ClickButton(view, Text(context, "generic_save_label"));
            section.WaitForAssertion(() => Assert.Contains(name, Listed()), Wait);
        }
        Assert.Contains("Bankruptcy inquiry", Listed());

        section.WaitForAssertion(() => section.FindAll("#Additional_Info-CustAddInfoComp .k-i-pencil").Last().Click(), Wait);
        section.WaitForElement(".k-dialog #informationType", Wait);
        // The last entry, Verbal consent, is switched to No. The stored record must then show
        // Option 2.
        ClickButton(view, Text(context, "generic_no_capitalized"));
        ClickButton(view, Text(context, "generic_save_label"));
        // Polls the store, because the save finishes after the click without any visible change to
        // wait on.
        await Eventually(() => Assert.Contains(CustomerSectionEndpoints.AdditionalInfo(Store).All(), a => a.CustomerId == 1004 && a.TypeName == "Verbal consent" && a.Option == 2));
        section.WaitForAssertion(() => section.FindAll("#Additional_Info-CustAddInfoComp .k-i-pencil").Last().Click(), Wait);
        section.WaitForElement(".k-dialog #informationType", Wait);
        DeleteConfirmed(view, Text(context, "generic_delete_label"));
        section.WaitForAssertion(() => Assert.DoesNotContain("Verbal consent", Listed()), Wait);
        // Two entries were added and one deleted, so one more remains than at the start.
        Assert.Equal(before + 1, Stored());
    }

    /// <summary>
    /// Covers treatment codes, which stay in the store after deletion, marked with a deletion time.
    /// </summary>
    [Fact]
    public async Task TreatmentCodesAreAddedEditedAndRetired()
    {
        await using var context = await Open(1005);
        var section = context.Render<Zenlaria.App.Components.Customer.Treatment_Code.CustTreatmentCodeComp>();
        IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> view = section;
        string Listed() => section.Find("#Treatment_Code-CustTreatmentCodeComp").TextContent;
        // Treatment codes are picked by name from the dropdown and saved with the localised Save
        // button, not by a form submit.
        foreach (var name in new[] { "Low risk", "Enhanced review" })
        {
            section.WaitForAssertion(() => section.Find("#employers-add").Click(), Wait);
            Pick(view, ".k-dialog #treatment-code", name);
            ClickButton(view, Text(context, "generic_save_label"));
            section.WaitForAssertion(() => Assert.Contains(name, Listed()), Wait);
        }
        Assert.Contains("Low risk", Listed());

        section.WaitForAssertion(() => section.FindAll("#Treatment_Code-CustTreatmentCodeComp .k-i-pencil").Last().Click(), Wait);
        // The last added code, Enhanced review, is changed to Standard.
        Pick(view, ".k-dialog #treatment-code", "Standard");
        ClickButton(view, Text(context, "generic_save_label"));
        section.WaitForAssertion(() => Assert.Contains("Standard", Listed()), Wait);
        section.WaitForAssertion(() => section.FindAll("#Treatment_Code-CustTreatmentCodeComp .k-i-pencil").Last().Click(), Wait);
        section.WaitForElement(".k-dialog #treatment-code", Wait);
        DeleteConfirmed(view, Text(context, "generic_delete_label"));
        section.WaitForAssertion(() => Assert.DoesNotContain("Standard", Listed()), Wait);
        // After the delete the record is still stored, with DeletedOnUTC set, for customer 1005.
        Assert.Contains(CustomerSectionEndpoints.TreatmentCodes(Store).All(), t => t.CustomerId == 1005 && t.TreatmentCodeName == "Standard" && t.DeletedOnUTC != null);
    }

    /// <summary>
    /// Covers adding conductors to business customer 1007 by looking customers up by ID.
    /// </summary>
    [Fact]
    public async Task ConductorsArePickedThroughTheSearchAndRequireTheirType()
    {
        await using var context = await Open(1007);
        var section = context.Render<Zenlaria.App.Components.Customer.Conductor.CustConductorsComp>();
        IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> view = section;
        // The section has no list id, so the list is reached by going three parent elements up
        // from the add button.
        string Listed() => section.Find("#id-add").ParentElement.ParentElement.ParentElement.TextContent;
        foreach (var (id, name) in new[] { ("1001", "Maria Smith"), ("1002", "John Smith") })
        {
            section.WaitForAssertion(() => section.Find("#id-add").Click(), Wait);
            // Opens the customer picker, then searches for the customer by ID. The picked
            // customer's display must appear before the form is submitted.
            section.WaitForAssertion(() => section.Find("#conductor-select-customer").Click(), Wait);
            Set(view, ".k-dialog #customer-customer-id", id);
            ClickButton(view, "Search");
            section.WaitForElement("#conductor-display-customer", Wait);
            section.Find(".k-dialog form").Submit();
            // The first submit has no conductor type, so it must show a form error.
            section.WaitForAssertion(() => Assert.NotEmpty(section.FindAll(".k-dialog .k-form-error")), Wait);
            // Retried until the type field can take the value, because it is ready only after the
            // validation render.
            section.WaitForAssertion(() => Set(view, ".k-dialog #conductor-type", "0"), Wait);
            section.Find(".k-dialog form").Submit();
            section.WaitForAssertion(() => Assert.Contains(name, Listed()), Wait);
        }
        Assert.Contains("Maria Smith", Listed());

        // Changes the last listed conductor's type from 0 to 1. The store must show type 1 for
        // business 1007.
        section.WaitForAssertion(() => section.FindAll(".k-i-pencil").Last().Click(), Wait);
        section.WaitForAssertion(() => Set(view, ".k-dialog #conductor-type", "1"), Wait);
        section.Find(".k-dialog form").Submit();
        await Eventually(() => Assert.Contains(CustomerSectionEndpoints.Conductors(Store).All(), c => c.BusinessId == 1007 && (int)c.ConductorType == 1));
    }

    [Fact]
    public async Task TheCustomerPageShowsSpousesConductorsAndTreatmentCodesByCustomerType()
    {
        // Customer 1001 gets a spouse panel and treatment codes, and no conductor panel.
        await using var person = await host.CreateContext("admin", "zenlaria");
        var page = OpenPage(person, 1001);
        page.WaitForAssertion(() => Assert.Contains("Carlos Smith", page.FindComponent<Zenlaria.App.Components.Customer.Spouse.CustSpouseComp>().Markup), Wait);
        page.WaitForAssertion(() => Assert.Contains("Standard", page.FindComponent<Zenlaria.App.Components.Customer.Treatment_Code.CustTreatmentCodeComp>().Markup), Wait);
        Assert.Empty(page.FindComponents<Zenlaria.App.Components.Customer.Conductor.CustConductorsComp>());

        // A second context renders customer 1007, which must show conductors and no spouse panel.
        await using var business = await host.CreateContext("admin", "zenlaria");
        var businessPage = OpenPage(business, 1007);
        businessPage.WaitForAssertion(() => Assert.Contains("Robert Nguyen", businessPage.FindComponent<Zenlaria.App.Components.Customer.Conductor.CustConductorsComp>().Markup), Wait);
        Assert.Empty(businessPage.FindComponents<Zenlaria.App.Components.Customer.Spouse.CustSpouseComp>());
    }

    [Fact]
    public async Task CommunicationPreferencesAreToggledSavedAndKeptInTheHistory()
    {
        await using var context = await Open(1006);
        var section = context.Render<Zenlaria.App.Components.Customer.Communication_Preferences.CustComPrefComp>();
        IRenderedComponent<Microsoft.AspNetCore.Components.IComponent> view = section;
        // Turns the first switch off through its label, then sets its input to false, and saves.
        section.WaitForElement(".comm-comp-switch-column", Wait);
        section.WaitForAssertion(() => section.Find(".comm-comp-switch-column label").Click(), Wait);
        Set(view, ".comm-comp-switch-column input", false);
        ClickButton(view, Text(context, "generic_save_label"));
        // After the save, the first preference must no longer be In, and exactly one history row
        // must record customer 1006 opting out.
        await Eventually(() => Assert.False(CustomerSectionEndpoints.CommPreferencesOf(Store, 1006)[0].In));
        await Eventually(() => Assert.Single(CustomerSectionEndpoints.CommHistory(Store).All(), h => h.CustomerId == 1006 && h.IsOut));
        // The save has ended once its button is gone; change-all before that reads the flags it is resetting.
        section.WaitForAssertion(() => Assert.DoesNotContain(section.FindAll("button"), b => b.TextContent.Trim() == Text(context, "generic_save_label")), Wait);

        // Change-all followed by Save must leave every preference with the same In value.
        section.WaitForAssertion(() => section.Find(".btn-change-all").Click(), Wait);
        ClickButton(view, Text(context, "generic_save_label"));
        await Eventually(() => Assert.Single(CustomerSectionEndpoints.CommPreferencesOf(Store, 1006).Select(p => p.In).Distinct()));
    }
}
