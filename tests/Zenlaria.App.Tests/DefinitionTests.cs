/*
 * Tests the workflow definition screens through bUnit: the list, the editor of a new or a stored
 * definition, save-as, and the dev page that starts a workflow from a definition. A definition is
 * built by clicks and then checked two ways. Its ConfigurationJson is read back through the app's
 * provider and deserialized with WorkflowSerializationSettings into a Workflow, and the definition
 * is reopened in the editor. Options and buttons are found by their resource keys, which is the
 * text these screens render here. Navigation only changes the URI, so the page a route would show
 * is rendered by hand with the parameter taken from that URI.
 */
using System.Globalization;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Lms.Pages.Workflow;
using Zenlaria.App.Lms.Shared;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using DevCreate = Zenlaria.App.Lms.Pages.Workflow.dev.Create;
using WorkflowDefinition = Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition;

using static Zenlaria.App.Tests.AppHost;

namespace Zenlaria.App.Tests;

/// <summary>Workflow definitions: list, new, edit steps and conditions, save, copy; a workflow from one.</summary>
public class DefinitionTests(AppHost host) : IClassFixture<AppHost>
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    /// <summary>The definitions the stand-in holds, read through the app's own provider.</summary>
    private static Task<List<WorkflowDefinition>> Stored(BunitContext context)
        => context.Services.GetRequiredService<IWorkflowDefinitionProvider>().GetDefinitions(false, null);

    /// <summary>From the list's add button to the editor of a new checklist definition.</summary>
    private static IRenderedComponent<MainLayout> NewChecklistDefinition(BunitContext context)
    {
        // The list page comes first because the editor's parameter comes from the URI its add
        // button navigates to.
        var list = InLayout<Definitions>(context);
        list.WaitForElement("select#selectedController", Wait);
        Pick(list, "select#selectedController", "workflow_definition_type_checklist_controller");
        list.FindAll("button").First(b => b.TextContent.Contains("workflow_definition_adddefinition")).Click();
        var nav = context.Services.GetRequiredService<NavigationManager>();
        // bUnit's NavigationManager records the new URI and renders nothing, so the test waits for
        // the URI and then renders the editor itself.
        list.WaitForAssertion(() => Assert.Contains("/workflow/definition/new/", nav.Uri), Wait);
        // The last segment is the type's hash code; for a URI ending in new/-123, int.Parse gives
        // -123, as a hash code may be negative.
        var hash = int.Parse(nav.Uri.Split('/').Last());
        var editor = InLayout<CreateWorkflowDefinition>(context, nameof(CreateWorkflowDefinition.NewDefinitionTypeHashCode), hash);
        editor.WaitForElement("#workflow-name", Wait);
        return editor;
    }

    /// <summary>
    /// The layout can render forms of its own, so the editor's form is taken to be the one holding
    /// the name input.
    /// </summary>
    private static AngleSharp.Dom.IElement EditorForm(IRenderedComponent<MainLayout> page)
        => page.FindAll("form").First(f => f.QuerySelector("#workflow-name") != null);

    [Fact]
    public async Task ChecklistWithTwoStepsAndAConditionIsSavedListedReopenedCopiedAndStarted()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var editor = NewChecklistDefinition(context);
        editor.Find("#workflow-name").Change("Onboarding checks");
        editor.FindAll("input[type=checkbox]").First().Change(true);
        // Each pass adds one checklist step and names it. The first header input found belongs to
        // the step just added, which the editor shows after the add.
        foreach (var header in new[] { "Check identity", "Check income" })
        {
            Pick(editor, "#componentHeader select", "workflow_definition_component_step_checklist");
            editor.WaitForAssertion(() => editor.Find("#componentHeader button").Click(), Wait);
            editor.WaitForAssertion(() => editor.FindAll("input#header-text").First().Change(header), Wait);
        }
        // Given after both steps exist, so the Loan Header style goes to the second step, the one
        // shown in the editor.
        Pick(editor, ".header-style #componentHeader select", "Loan Header");
        editor.WaitForAssertion(() => editor.Find(".header-style #componentHeader button").Click(), Wait);
        // Each detail is selected in the source list and then moved with the › button; the order
        // of the moves is the order of DisplayDetails.
        foreach (var detail in new[] { "LoanId", "LoanAmount" })
        {
            editor.WaitForAssertion(() => editor.FindAll("#source-listbox li").First(li => li.TextContent == detail).Click(), Wait);
            editor.WaitForAssertion(() => editor.Find("#source-listbox button[title='›']").Click(), Wait);
        }
        editor.FindAll("button").First(b => b.TextContent.Contains("workflow_defintion_condition_add_button")).Click();
        Pick(editor, "#Conditions select", "workflow_definition_condition_name_customer_state");
        // The customer state condition brings an operator and a value select next to its own,
        // hence three.
        editor.WaitForAssertion(() => Assert.Equal(3, editor.FindAll("#Conditions select").Count), Wait);
        // Each select is changed to the value of the option found by its text, as a change event
        // carries the value.
        editor.FindAll("#Conditions select")[1].Change(editor.FindAll("#Conditions select")[1].QuerySelectorAll("option").First(o => o.TextContent == "workflow_condition_operator_equals").GetAttribute("value"));
        editor.FindAll("#Conditions select")[2].Change(editor.FindAll("#Conditions select")[2].QuerySelectorAll("option").First(o => o.TextContent == "Texas").GetAttribute("value"));
        EditorForm(editor).Submit();

        editor.WaitForAssertion(() => Assert.EndsWith("/workflow/definitions/", context.Services.GetRequiredService<NavigationManager>().Uri), Wait);
        var saved = (await Stored(context)).Single(d => d.Name == "Onboarding checks");
        // Deserialized with WorkflowSerializationSettings so the steps come back as their own
        // types and OfType can pick out the ChecklistStep entries.
        var steps = JsonConvert.DeserializeObject<Workflow>(saved.ConfigurationJson, new WorkflowSerializationSettings())!.WorkflowComponents.OfType<ChecklistStep>().ToList();
        Assert.Equal(["Check identity", "Check income"], steps.Select(s => s.HeaderText.First().Value));
        // Only the second step carries the condition, as it was the step shown when the condition
        // was added.
        Assert.IsType<CustomerState>(steps[1].InclusionCondition);
        Assert.Equal(["LoanId", "LoanAmount"], Assert.IsType<LoanHeader>(steps[1].WorkflowHeader).DisplayDetails.Keys);

        var list = InLayout<Definitions>(context);
        list.WaitForAssertion(() => Assert.Contains(list.FindAll("a"), a => a.TextContent == "Onboarding checks" && a.GetAttribute("href") == $"/workflow/definition/{saved.Id}"), Wait);

        // DefinitionId takes an int, so the stored id is cast.
        var reopened = InLayout<Definition>(context, nameof(Definition.DefinitionId), (int)saved.Id);
        reopened.WaitForAssertion(() => Assert.Equal(2, reopened.FindAll(".k-treelist tbody tr").Count), Wait);
        reopened.FindAll(".k-treelist tbody tr")[1].Click();
        reopened.WaitForAssertion(() => Assert.Equal("Check income", reopened.FindAll("input#header-text").First().GetAttribute("value")), Wait);
        // The chosen option of the value select can lag behind the row click, so a missing option
        // yields null and the assertion retries.
        reopened.WaitForAssertion(() => Assert.Equal("Texas", reopened.FindAll("#Conditions select")[2].QuerySelector("option[selected]")?.TextContent), Wait);
        Assert.Equal("Loan Header", reopened.Find(".header-style #componentHeader option[selected]").TextContent);
        Assert.Equal(["LoanId", "LoanAmount"], reopened.FindAll("#selected-listbox li").Select(li => li.TextContent));

        reopened.FindAll("button").First(b => b.TextContent == "workflow_definition_save_as").Click();
        reopened.WaitForElement(".k-window input").Change("Onboarding checks (copy)");
        reopened.Find(".k-window form").Submit();
        // The window closes once the copy is saved, so the store can be read from here on.
        reopened.WaitForAssertion(() => Assert.Empty(reopened.FindAll(".k-window")), Wait);
        var copy = (await Stored(context)).Single(d => d.Name == "Onboarding checks (copy)");
        Assert.NotEqual(saved.Id, copy.Id);

        var dev = InLayout<DevCreate>(context);
        dev.WaitForElement("#definitions", Wait);
        Pick(dev, "#definitions", "Onboarding checks (copy)");
        dev.Find("#customer-id-entry-0").Change("1001");
        dev.FindAll("form").First(f => f.QuerySelector("#definitions") != null).Submit();
        var workflows = context.Services.GetRequiredService<IWorkflowProvider>();
        // The copy was made in this test, so a filter on its id alone finds only the workflow the
        // dev page just created.
        var filter = new WorkflowQueueFilterOptions { WorkflowDefinitionIds = [copy.Id] };
        dev.WaitForAssertion(() => Assert.Contains("The form was submitted successfully.", dev.Markup), Wait);
        // Single requires exactly one queued workflow for the copy; the full workflow is then
        // fetched by its id.
        var created = await workflows.GetWorkflow((await workflows.GetWorkflowQueueItems(filter)).Single().WorkflowId);
        Assert.Equal(["Check identity", "Check income"], ((Workflow)created.Workflow!).WorkflowComponents.OfType<ChecklistStep>().Select(s => s.HeaderText.First().Value));
    }

    [Fact]
    public async Task SavingWithoutANameShowsItsMessageAndSavesNothing()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var editor = NewChecklistDefinition(context);
        var before = (await Stored(context)).Count;
        EditorForm(editor).Submit();

        editor.WaitForAssertion(() => Assert.Contains("The Name field is required.", editor.Find(".k-form-error").TextContent), Wait);
        Assert.Equal(before, (await Stored(context)).Count);
    }

    [Fact]
    public async Task EditingAStoredDefinitionUpdatesItInPlace()
    {
        await using var context = await host.CreateContext("admin", "zenlaria");
        var before = await Stored(context);
        var editor = InLayout<Definition>(context, nameof(Definition.DefinitionId), 2);
        editor.WaitForAssertion(() => Assert.NotEmpty(editor.FindAll(".k-treelist tbody tr")), Wait);
        var rows = editor.FindAll(".k-treelist tbody tr").Count;
        // The last row's first button removes that step.
        editor.FindAll(".k-treelist tbody tr").Last().QuerySelector("button")!.Click();
        editor.WaitForAssertion(() => Assert.Equal(rows - 1, editor.FindAll(".k-treelist tbody tr").Count), Wait);
        EditorForm(editor).Submit();

        editor.WaitForAssertion(() => Assert.EndsWith("/workflow/definitions/", context.Services.GetRequiredService<NavigationManager>().Uri), Wait);
        var after = await Stored(context);
        // An equal count shows the save updated definition 2 instead of adding a new definition.
        Assert.Equal(before.Count, after.Count);
        var components = JsonConvert.DeserializeObject<Workflow>(after.Single(d => d.Id == 2).ConfigurationJson, new WorkflowSerializationSettings())!.WorkflowComponents;
        // The tree rows list steps only, so controller components are left out of the count. With
        // four rows before the removal, three rows and three non-controller components must
        // remain.
        Assert.Equal(rows - 1, components.Count(c => c is not IWorkflowController));
    }

    [Fact]
    public async Task AStepConditionOnAChecklistAnswerOffersTheAnswersOperator()
    {
        CultureInfo.CurrentCulture = new CultureInfo("en-US"); // the component list shows each step's header in the app's culture
        await using var context = await host.CreateContext("admin", "zenlaria");
        var editor = NewChecklistDefinition(context);
        Pick(editor, "#componentHeader select", "workflow_definition_component_step_checklist");
        editor.WaitForAssertion(() => editor.Find("#componentHeader button").Click(), Wait);
        editor.WaitForAssertion(() => editor.FindAll("input#header-text").First().Change("Check identity"), Wait);
        editor.FindAll("button").First(b => b.TextContent.Contains("workflow_defintion_condition_add_button")).Click();
        // A step property condition asks first for the step, by its header, and then for a
        // property of that step.
        Pick(editor, "#Conditions select", "workflow_definition_condition_step_property");
        Pick(editor, ".active-step-property-conditions select", "Check identity");
        Pick(editor, ".active-secondary-conditions select", "workflow_definition_checklist_property_answervalue");

        // Only options with the operator key prefix are compared, leaving out any other entry the
        // list holds; for a checklist step's answer value, equals must be the only operator.
        editor.WaitForAssertion(() => Assert.Equal(["workflow_condition_operator_equals"],
            editor.FindAll(".conditional-operator option").Select(o => o.TextContent).Where(t => t.StartsWith("workflow_condition_operator_"))), Wait);
    }

    [Fact]
    public async Task TheValueTypedForAStepConditionOnAYesNoDataInputStepIsSaved()
    {
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        await using var context = await host.CreateContext("admin", "zenlaria");
        var editor = NewChecklistDefinition(context);
        editor.Find("#workflow-name").Change("Yes/No answer");
        Pick(editor, "#componentHeader select", "workflow_steps_generic_data_input");
        editor.WaitForAssertion(() => editor.Find("#componentHeader button").Click(), Wait);
        editor.WaitForAssertion(() => editor.FindAll("input#header-text").First().Change("Has a car"), Wait);
        // The YesNo topic is matched by the enum member's name, which is the text the option
        // shows.
        Pick(editor, "select[id^=Topic]", nameof(TopicList.YesNo));
        editor.FindAll("button").First(b => b.TextContent.Contains("workflow_defintion_condition_add_button")).Click();
        Pick(editor, "#Conditions select", "workflow_definition_condition_step_property");
        Pick(editor, ".active-step-property-conditions select", "Has a car");
        Pick(editor, ".active-secondary-conditions select", "workflow_definition_genericdatainput_property_answervalue");
        // Set retries until the value textbox renders, which follows the property choice.
        Set(editor, "#Conditions .k-textbox input", "Yes");
        EditorForm(editor).Submit();

        editor.WaitForAssertion(() => Assert.EndsWith("/workflow/definitions/", context.Services.GetRequiredService<NavigationManager>().Uri), Wait);
        var saved = (await Stored(context)).Single(d => d.Name == "Yes/No answer");
        var step = JsonConvert.DeserializeObject<Workflow>(saved.ConfigurationJson, new WorkflowSerializationSettings())!.WorkflowComponents.OfType<GenericDataInputStep>().Single();
        Assert.Equal("Yes", Assert.IsType<StepPropertyCondition>(step.InclusionCondition).ExpectedStepPropertyValue);
    }

    [Fact]
    public void AnEmptyLabelListTakesTheGivenDefaultInEveryCultureAsAMissingCultureDoes()
    {
        var empty = new List<MultiLingualValue>();
        LocalizationInformation.EnsureMultilingualValueCultures(null, empty, "Check");
        var partial = new List<MultiLingualValue> { new() { CultureName = "en-US", Value = "Check" } };
        // A list that already holds the default for en-US, so the call fills in only the other
        // cultures.
        LocalizationInformation.EnsureMultilingualValueCultures(null, partial, "Check");

        // Both lists must end with the same cultures and values in the same order, so an empty
        // list gets the default exactly as a missing culture does.
        Assert.Equal(partial.Select(v => (v.CultureName, v.Value)), empty.Select(v => (v.CultureName, v.Value)));
    }
}
