/*
 * Edits a customer Conductor record by building the Blazor render tree by hand. The component
 * shows one of two views, chosen by the searchVisible flag: a Telerik form with a customer field
 * and a type dropdown, or an AdvancedSearch panel for picking a customer. Picking a customer in
 * the search copies its id and name into Conductor and switches back to the form. On submit the
 * EditContext is validated through the FluentValidationValidator given the Validator property, and
 * OnSave is raised only when validation passes. The delete button raises OnDelete and is enabled
 * only for a conductor whose Id is not zero.
 */
using Microsoft.AspNetCore.Components;
using Zenlaria.Shared.Api.Models.Customer;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.App.Components.Validation;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Navigation;
using Microsoft.AspNetCore.Components.Forms;
using vNext.BlazorComponents.FluentValidation;
using Microsoft.AspNetCore.Components.Rendering;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Microsoft.AspNetCore.Components.Web;

namespace Zenlaria.App.Components.Customer.Conductor;

public class CustConductorEditComp : ComponentBase
{
    /// <summary>
    /// Dropdown items pairing a localized label with a ConductorType; rebuilt in OnInitialized once
    /// Lang is available.
    /// </summary>
    ObservableCollection<KeyValuePair<string, ConductorType>> types = new ObservableCollection<KeyValuePair<string, ConductorType>>();
    /// <summary>
    /// Handed to FluentValidationValidator in RenderFormValidation; the form's validation rules
    /// come from this instance.
    /// </summary>
    public CustomerConductorValidator Validator { get; set; }

    [Parameter]
    public Zenlaria.Shared.Api.Models.Customer.Conductor Conductor { get; set; }

    [Parameter]
    public EventCallback<Zenlaria.Shared.Api.Models.Customer.Conductor> OnSave { get; set; }

    [Parameter]
    public EventCallback<Zenlaria.Shared.Api.Models.Customer.Conductor> OnDelete { get; set; }

    /// <summary>
    /// When true the form is hidden and the customer search is rendered instead; set by the
    /// customer field's select button and cleared in CustomerSelected.
    /// </summary>
    bool searchVisible = false;

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }

    protected override void OnInitialized()
    {
        // The render methods dereference Conductor without null checks, so a missing parameter is
        // replaced with an empty model here.
        if (Conductor == null)
            Conductor = new Zenlaria.Shared.Api.Models.Customer.Conductor();

        // Injected properties are set before OnInitialized runs, so Lang can be used to build the
        // localized labels.
        types = GetTypes();

        base.OnInitialized();

        StateHasChanged();
    }

    /// <summary>
    /// Each label is the localizer's entry for the enum value's description, and the list order is
    /// the order the dropdown shows.
    /// </summary>
    ObservableCollection<KeyValuePair<string, ConductorType>> GetTypes()
    {
        return new ObservableCollection<KeyValuePair<string, ConductorType>>()
        {
           new(Lang[ConductorType.AddToEmail.GetDescription()], ConductorType.AddToEmail),
           new(Lang[ConductorType.AddToDM.GetDescription()], ConductorType.AddToDM),
           new(Lang[ConductorType.SendNotification.GetDescription()], ConductorType.SendNotification)
        };
    }

    /// <summary>
    /// Callback from AdvancedSearch: stores the chosen customer and returns to the form view.
    /// </summary>
    void CustomerSelected(CustomerSelectedEventArgs customer)
    {
        Conductor.ConductorId = customer.CustomerId;
        // A null customer name is stored as an empty string, so the link text in
        // RenderCustomerField is never null.
        Conductor.ConductorName = customer.CustomerName ?? string.Empty;
        this.searchVisible = false;
        StateHasChanged();
    }

    async Task HandleSubmit(EditContext context)
    {
        // OnSave is raised only when this returns true; invalid input leaves the form in place
        // with its validation messages.
        var isValid = await context.ValidateAsync();

        if (isValid)
            await OnSave.InvokeAsync(Conductor);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers 0–7 here and 10–14 in the search branch do not overlap, so the diff
        // treats the two views as different content when searchVisible flips.
        if (!searchVisible && Conductor != null)
        {
            builder.OpenElement(0, "div");
            builder.OpenComponent<TelerikForm>(1);
            builder.AddComponentParameter(2, "Model", Conductor);
            builder.AddComponentParameter(3, "Class", "form");
            builder.AddComponentParameter(4, "OnSubmit", EventCallback.Factory.Create<EditContext>(this, HandleSubmit));
            builder.AddComponentParameter(5, "FormItems", (RenderFragment)RenderFormItems);
            builder.AddComponentParameter(6, "FormButtons", (RenderFragment)RenderFormButtons);
            builder.AddComponentParameter(7, "FormValidation", (RenderFragment)RenderFormValidation);
            builder.CloseComponent();
            builder.CloseElement();
            return;
        }

        if (searchVisible)
        {
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "conductor-search");
            builder.OpenComponent<AdvancedSearch>(12);
            builder.AddComponentParameter(13, "ShowPreviousFields", false);
            builder.AddComponentParameter(14, "OnCustomerSelected", EventCallback.Factory.Create<CustomerSelectedEventArgs>(this, CustomerSelected));
            builder.CloseComponent();
            builder.CloseElement();
        }
    }

    /// <summary>
    /// Each FormItem supplies its own Template, so the Field name only tells the form which model
    /// property the item belongs to.
    /// </summary>
    void RenderFormItems(RenderTreeBuilder builder)
    {
        builder.OpenComponent<FormItem>(0);
        builder.AddComponentParameter(1, "Field", "ConductorId");
        builder.AddComponentParameter(2, "Template", (RenderFragment)RenderCustomerField);
        builder.CloseComponent();

        builder.OpenComponent<FormItem>(3);
        builder.AddComponentParameter(4, "Field", "ConductorType");
        builder.AddComponentParameter(5, "Template", (RenderFragment)RenderTypeField);
        builder.CloseComponent();
    }

    void RenderCustomerField(RenderTreeBuilder builder)
    {
        // A ConductorId of 0 means no customer is chosen yet, so a select button is shown instead
        // of a link; for example, a new Conductor starts here until CustomerSelected sets an id.
        if (Conductor.ConductorId == 0)
        {
            builder.OpenElement(0, "label");
            builder.AddAttribute(1, "for", "conductor-select-customer");
            builder.AddAttribute(2, "class", "k-label k-form-label required-field");
            builder.AddContent(3, Lang["conductor_customer"]);
            builder.CloseElement();

            builder.OpenComponent<TelerikButton>(4);
            builder.AddComponentParameter(5, "Id", "conductor-select-customer");
            builder.AddComponentParameter(6, "FillMode", "link");
            // Setting the flag inside an EventCallback re-renders this component, and
            // BuildRenderTree then shows the search panel instead of the form.
            builder.AddComponentParameter(7, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { searchVisible = true; }));
            builder.AddComponentParameter(8, "ChildContent", (RenderFragment)(content => content.AddContent(0, Lang["generic_select"])));
            builder.CloseComponent();

            builder.OpenComponent<TelerikValidationMessage<uint>>(9);
            builder.AddComponentParameter(10, "For", (Expression<Func<uint>>)(() => Conductor.ConductorId));
            builder.CloseComponent();
            return;
        }

        builder.OpenElement(20, "label");
        builder.AddAttribute(21, "for", "conductor-display-customer");
        builder.AddAttribute(22, "class", "k-label k-form-label required-field");
        builder.AddContent(23, Lang["conductor_customer"]);
        builder.CloseElement();

        builder.OpenElement(24, "a");
        builder.AddAttribute(25, "id", "conductor-display-customer");
        // The display link opens the chosen customer's page in a new tab, built from the id, for
        // example /customernew/42.
        builder.AddAttribute(26, "href", $"/customernew/{Conductor.ConductorId}");
        builder.AddAttribute(27, "target", "_blank");
        builder.AddContent(28, Conductor.ConductorName);
        builder.CloseElement();

        // Only an unsaved conductor (Id 0) can have its customer cleared; clicking the trash
        // button sets ConductorId back to 0, so the next render returns to the select button while
        // ConductorName keeps its old value.
        if (Conductor.Id == 0)
        {
            builder.OpenComponent<TelerikButton>(29);
            builder.AddComponentParameter(30, "class", "conductor-trash");
            builder.AddComponentParameter(31, "Icon", FontIcon.Trash);
            builder.AddComponentParameter(32, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { Conductor.ConductorId = 0; }));
            builder.CloseComponent();
        }

        builder.OpenComponent<TelerikValidationMessage<uint>>(33);
        builder.AddComponentParameter(34, "For", (Expression<Func<uint>>)(() => Conductor.ConductorId));
        builder.CloseComponent();
    }

    void RenderTypeField(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "label");
        builder.AddAttribute(1, "for", "conductor-type");
        builder.AddAttribute(2, "class", "k-label k-form-label required-field");
        builder.AddContent(3, Lang["conductor_type"]);
        builder.CloseElement();

        // Value, ValueChanged and ValueExpression are passed by hand to get two-way binding; the
        // expression also links the dropdown to the form's field state for validation.
        builder.OpenComponent<TelerikDropDownList<KeyValuePair<string, ConductorType>, ConductorType>>(4);
        builder.AddComponentParameter(5, "Id", "conductor-type");
        builder.AddComponentParameter(6, "Data", types);
        builder.AddComponentParameter(7, "TextField", "Key");
        builder.AddComponentParameter(8, "ValueField", "Value");
        builder.AddComponentParameter(9, "Value", Conductor.ConductorType);
        // The new value is written straight into the model, so the submitted Conductor already
        // holds the chosen type.
        builder.AddComponentParameter(10, "ValueChanged", EventCallback.Factory.Create<ConductorType>(this, value => { Conductor.ConductorType = value; }));
        builder.AddComponentParameter(11, "ValueExpression", (Expression<Func<ConductorType>>)(() => Conductor.ConductorType));
        builder.CloseComponent();

        builder.OpenComponent<TelerikValidationMessage<ConductorType>>(12);
        builder.AddComponentParameter(13, "For", (Expression<Func<ConductorType>>)(() => Conductor.ConductorType));
        builder.CloseComponent();
    }

    void RenderFormButtons(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikButton>(0);
        builder.AddComponentParameter(1, "ButtonType", ButtonType.Submit);
        builder.AddComponentParameter(2, "Class", "btn btn-action btn-primary");
        builder.AddComponentParameter(3, "ChildContent", (RenderFragment)(content => content.AddContent(0, Lang["generic_save_label"])));
        builder.CloseComponent();

        builder.OpenComponent<TelerikButton>(4);
        builder.AddComponentParameter(5, "ButtonType", ButtonType.Button);
        // Delete is disabled for a conductor that has not been saved yet, since Id stays 0 until
        // then.
        builder.AddComponentParameter(6, "Enabled", Conductor.Id != 0);
        builder.AddComponentParameter(7, "Class", "btn btn-action btn-danger float-end");
        // Delete skips validation and passes the current model to the parent as it is.
        builder.AddComponentParameter(8, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await OnDelete.InvokeAsync(Conductor)));
        builder.AddComponentParameter(9, "ChildContent", (RenderFragment)(content => content.AddContent(0, Lang["generic_delete_label"])));
        builder.CloseComponent();
    }

    void RenderFormValidation(RenderTreeBuilder builder)
    {
        // Placed in the form's FormValidation slot so that ValidateAsync in HandleSubmit runs this
        // validator's rules against Conductor.
        builder.OpenComponent<FluentValidationValidator>(0);
        builder.AddComponentParameter(1, "Validator", Validator);
        builder.CloseComponent();
    }
}
