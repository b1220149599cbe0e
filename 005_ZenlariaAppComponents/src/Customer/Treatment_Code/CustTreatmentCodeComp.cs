/*
 * Shows a customer's treatment codes as a list, with dialogs to add, edit, confirm deletion and
 * view the change log, all built by hand in BuildRenderTree rather than from Razor markup.
 * OnInitializedAsync loads the customer and its codes through ICustomerService, and nothing
 * renders until both loads finish. The add icon and each row's pencil put a record into
 * activeCustomerTreatmentCode and open a dialog hosting CustTreatmentCodeEditComp, which receives
 * this component and so can call the public Reload and ShowConfirm. ShowConfirm swaps the edit
 * dialog for the delete confirmation, which either deletes and refetches or returns to editing.
 * Four boolean flags decide which dialogs are open.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.App.Components.ChangeLog;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.App.Components.Customer.Treatment_Code;

public class CustTreatmentCodeComp : ComponentBase
{
    [Parameter] public CustComp CustComp { get; set; }
    [Inject] private IStringLocalizer<ResourceFiles.Lang> Lang { get; set; } = null!;

    [Inject] private ICustomerService CustomerService { get; set; } = null!;

    /// <summary>
    /// Loaded once at initialization; supplies IsReadOnly, the ids stamped onto new records and the
    /// RecordId for the change log.
    /// </summary>
    private Zenlaria.Shared.Api.Models.Customer.CustomerModel? customer;
    private List<Zenlaria.Shared.Api.Models.Customer.CustomerTreatmentCode>? customerTreatmentCodes;
    /// <summary>
    /// The single record shared by the add dialog, the edit dialog and the delete confirmation, so
    /// it must be set by AddCustomerTreatmentCode or EditCustomerTreatmentCode before any of them
    /// opens.
    /// </summary>
    private Zenlaria.Shared.Api.Models.Customer.CustomerTreatmentCode? activeCustomerTreatmentCode;
    /// <summary>
    /// Public, unlike the other dialog flags, so code holding this instance can open or close the
    /// edit dialog directly.
    /// </summary>
    public bool EditVisible { get; set; } = false;
    /// <summary>
    /// Stays false until OnInitializedAsync finishes, which keeps BuildRenderTree from drawing
    /// while customer and the list are still null.
    /// </summary>
    private bool display = false;
    private bool addVisible = false;
    private bool confirmVisible = false;
    private bool showChangeLog = false;

    /// <summary>
    /// Treats a customer that has not loaded as editable; the flag hides the add icon and the
    /// pencil icons, not the change log button.
    /// </summary>
    private bool IsReadOnly => customer?.IsReadOnly ?? false;

    /// <summary>
    /// Refetches the list with true (initialization passes false) and closes both the add and edit
    /// dialogs, since they share one content fragment; StateHasChanged is needed because the call
    /// can come from another component rather than from this component's own event.
    /// </summary>
    public async Task Reload()
    {
        customerTreatmentCodes = await CustomerService.GetCustomerTreatmentCodes(true);
        addVisible = false;
        EditVisible = false;
        StateHasChanged();
    }

    /// <summary>
    /// Closes the edit dialog while opening the confirmation, so the two never show together; no
    /// re-render is requested here, so the caller's own event handling must trigger it.
    /// </summary>
    public void ShowConfirm()
    {
        confirmVisible = true;
        EditVisible = false;
    }

    protected override async Task OnInitializedAsync()
    {
        customer = await CustomerService.GetCustomer(false);
        customerTreatmentCodes = await CustomerService.GetCustomerTreatmentCodes(false);

        display = true;
        StateHasChanged();
    }

    /// <summary>
    /// Deletes the given record, then refetches the list with true before closing the confirmation
    /// so the removed row disappears in the same render. EditVisible is already false from
    /// ShowConfirm.
    /// </summary>
    private async Task Delete(Zenlaria.Shared.Api.Models.Customer.CustomerTreatmentCode customerTreatmentCode)
    {
        await CustomerService.DeleteCustomerTreatmentCode(customerTreatmentCode);

        customerTreatmentCodes = await CustomerService.GetCustomerTreatmentCodes(true);
        confirmVisible = false;
        StateHasChanged();
    }

    /// <summary>
    /// Reverses ShowConfirm, reopening the edit dialog on the same activeCustomerTreatmentCode.
    /// </summary>
    private void DeleteCancel()
    {
        confirmVisible = false;
        EditVisible = true;
    }

    /// <summary>
    /// Starts a blank record tied to the loaded customer and its company, converting both ids to
    /// uint, and opens the add dialog rather than the edit dialog.
    /// </summary>
    private void AddCustomerTreatmentCode()
    {
        activeCustomerTreatmentCode = new Zenlaria.Shared.Api.Models.Customer.CustomerTreatmentCode();
        activeCustomerTreatmentCode.CustomerId = Convert.ToUInt32(customer?.Id);
        activeCustomerTreatmentCode.CompanyId = Convert.ToUInt32(customer?.CompanyId);
        addVisible = true;
    }

    private void EditCustomerTreatmentCode(Zenlaria.Shared.Api.Models.Customer.CustomerTreatmentCode customerTreatmentCode)
    {
        // The dialog receives whatever Clone returns instead of the list item itself, and the list
        // is only refreshed through Reload or Delete.
        activeCustomerTreatmentCode = customerTreatmentCode.Clone();
        EditVisible = true;
    }

    /// <summary>
    /// Sequence numbers are fixed per source position so Blazor's diff can match elements between
    /// renders; the loop body reuses 33 to 53 for every row, and each nested RenderFragment starts
    /// its own numbering at 0.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (!display)
        {
            return;
        }

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "id", "Treatment_Code-CustTreatmentCodeComp");
        builder.AddAttribute(2, "class", "component");

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "component-title");

        builder.OpenElement(5, "label");
        builder.AddContent(6, Lang["customer_treatment_code_header"].Value);
        builder.CloseElement();

        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "header-buttons");

        // The tooltip attaches by CSS selector to the button with Id changelog-btn below, showing
        // its Title above it.
        builder.OpenComponent<TelerikTooltip>(9);
        builder.AddAttribute(10, "TargetSelector", "#changelog-btn");
        builder.AddAttribute(11, "Position", TooltipPosition.Top);
        builder.CloseComponent();

        builder.OpenComponent<TelerikButton>(12);
        builder.AddAttribute(13, "Id", "changelog-btn");
        builder.AddAttribute(14, "Title", Lang["changelog"].Value);
        builder.AddAttribute(15, "FillMode", "flat");
        builder.AddAttribute(16, "Class", "btn btn-customer-link btn-changelog");
        builder.AddAttribute(17, "Icon", (object)FontIcon.FileTxt);
        // Toggles rather than sets, so a second click closes the change log dialog.
        builder.AddAttribute(18, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { showChangeLog = !showChangeLog; }));
        builder.CloseComponent();

        // In read-only mode the add tooltip and icon are left out of the tree altogether.
        if (!IsReadOnly)
        {
            builder.OpenComponent<TelerikTooltip>(19);
            builder.AddAttribute(20, "TargetSelector", "#employers-add");
            builder.AddAttribute(21, "Position", TooltipPosition.Top);
            builder.CloseComponent();

            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "id", "employers-add");
            builder.AddAttribute(24, "title", Lang["generic_add"].Value);
            builder.AddAttribute(25, "class", "float-end");
            // The click handler sits on the wrapping div, so the whole area, not just the icon,
            // opens the add dialog.
            builder.AddAttribute(26, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddCustomerTreatmentCode));
            builder.OpenComponent<TelerikFontIcon>(27);
            builder.AddAttribute(28, "Icon", (FontIcon?)FontIcon.Plus);
            builder.AddAttribute(29, "class", "clickable");
            builder.CloseComponent();
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(30, "div");
        builder.AddAttribute(31, "class", "p-2");
        builder.AddAttribute(32, "style", "margin-bottom: 0;");

        if (customerTreatmentCodes is not null)
        {
            // One grid row per code: a narrow first column for the pencil and a second column for
            // TreatmentCodeName.
            foreach (var item in customerTreatmentCodes)
            {
                builder.OpenElement(33, "div");
                builder.AddAttribute(34, "class", "component-item");
                builder.AddAttribute(35, "style", "padding-left: 0;");

                builder.OpenElement(36, "div");
                builder.AddAttribute(37, "style", "display: grid; grid-template-columns: 1.25rem 5fr;");

                builder.OpenElement(38, "div");
                builder.AddAttribute(39, "style", "grid-column: 1;");
                builder.OpenElement(40, "div");
                builder.AddAttribute(41, "class", "component-piece");
                builder.AddAttribute(42, "style", "text-align: center; display: table; border-radius: 4px 0 0 4px; border-right: 1px solid var(--accent-4); text-align: center;");
                if (!IsReadOnly)
                {
                    builder.OpenElement(43, "span");
                    builder.AddAttribute(44, "class", "k-icon k-i-pencil");
                    builder.AddAttribute(45, "style", "font-size: small;");
                    // The foreach variable is scoped to each iteration, so every pencil's lambda
                    // captures its own row's item.
                    builder.AddAttribute(46, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditCustomerTreatmentCode(item)));
                    builder.CloseElement();
                }
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(47, "div");
                builder.AddAttribute(48, "style", "grid-column: 2;");
                builder.OpenElement(49, "div");
                builder.AddAttribute(50, "class", "component-piece");
                builder.AddAttribute(51, "style", "border-right: 1px solid var(--accent-4); display:block; padding: 0 .25rem;");
                builder.OpenElement(52, "span");
                builder.AddContent(53, item.TreatmentCodeName);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
                builder.CloseElement();
            }
        }

        builder.CloseElement();
        builder.CloseElement();

        // Built once and passed to both the edit and the add dialog, so both host the same
        // CustTreatmentCodeEditComp with the current activeCustomerTreatmentCode and the full
        // list.
        RenderFragment editContent = content =>
        {
            content.OpenComponent<CustTreatmentCodeEditComp>(0);
            content.AddAttribute(1, "CustTreatmentCodeComp", this);
            content.AddAttribute(2, "ActiveCustomerTreatmentCode", activeCustomerTreatmentCode);
            content.AddAttribute(3, "CustomerTreatmentCodes", customerTreatmentCodes);
            content.CloseComponent();
        };

        builder.OpenComponent<TelerikDialog>(54);
        builder.AddAttribute(55, "Title", Lang["customer_treatment_code_edit"].Value);
        builder.AddAttribute(56, "Width", "25rem");
        builder.AddAttribute(57, "Class", "edit-dialog");
        builder.AddAttribute(58, "Visible", EditVisible);
        // Copies the dialog's own visibility changes, such as closing it from the dialog itself,
        // back into EditVisible so the next render does not reopen it.
        builder.AddAttribute(59, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { EditVisible = value; }));
        builder.AddAttribute(60, "DialogContent", editContent);
        builder.CloseComponent();

        // Same content as the edit dialog; only the title and the addVisible flag differ.
        builder.OpenComponent<TelerikDialog>(61);
        builder.AddAttribute(62, "Title", Lang["customer_treatment_code_add"].Value);
        builder.AddAttribute(63, "Width", "25rem");
        builder.AddAttribute(64, "Class", "edit-dialog");
        builder.AddAttribute(65, "Visible", addVisible);
        builder.AddAttribute(66, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { addVisible = value; }));
        builder.AddAttribute(67, "DialogContent", editContent);
        builder.CloseComponent();

        // Reads activeCustomerTreatmentCode when the dialog content renders, so the name shown is
        // whichever record was last opened for editing.
        RenderFragment deleteContent = content =>
        {
            content.OpenElement(0, "span");
            content.AddContent(1, Lang["customer_treatment_code_sure_delete"].Value);
            content.AddContent(2, " ");
            content.AddContent(3, activeCustomerTreatmentCode.TreatmentCodeName + " ?");
            content.CloseElement();

            content.OpenElement(4, "div");
            content.AddAttribute(5, "style", "display: grid; grid-template-columns: 1fr 1fr; width: 100%; margin-top: 1rem;");

            content.OpenElement(6, "div");
            content.AddAttribute(7, "style", "grid-column: 1");
            content.OpenComponent<TelerikButton>(8);
            content.AddAttribute(9, "ButtonType", ButtonType.Button);
            content.AddAttribute(10, "Class", "btn btn-action btn-cancel");
            content.AddAttribute(11, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, DeleteCancel));
            content.AddAttribute(12, "ChildContent", (RenderFragment)(label => label.AddContent(0, Lang["generic_cancel_label"].Value)));
            content.CloseComponent();
            content.CloseElement();

            content.OpenElement(13, "div");
            content.AddAttribute(14, "style", "grid-column: 2");
            content.OpenComponent<TelerikButton>(15);
            content.AddAttribute(16, "ButtonType", ButtonType.Button);
            content.AddAttribute(17, "Class", "btn btn-action btn-danger float-end");
            // Deletes the record held at click time, not one captured when the fragment was built.
            content.AddAttribute(18, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Delete(activeCustomerTreatmentCode)));
            content.AddAttribute(19, "ChildContent", (RenderFragment)(label => label.AddContent(0, Lang["generic_delete_label"].Value)));
            content.CloseComponent();
            content.CloseElement();

            content.CloseElement();
        };

        builder.OpenComponent<TelerikDialog>(68);
        builder.AddAttribute(69, "Title", Lang["customer_treatment_code_delete"].Value);
        builder.AddAttribute(70, "Width", "25rem");
        builder.AddAttribute(71, "Class", "edit-dialog");
        builder.AddAttribute(72, "Visible", confirmVisible);
        builder.AddAttribute(73, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { confirmVisible = value; }));
        builder.AddAttribute(74, "DialogContent", deleteContent);
        builder.CloseComponent();

        // Passes customer.Id as RecordId with the CustomerTreatmentCode topic; the fragment runs
        // only when the change log dialog renders its content, after initialization has set
        // customer.
        RenderFragment changeLogContent = content =>
        {
            content.OpenComponent<ChangeLogUI>(0);
            content.AddAttribute(1, "Topic", ChangeLogTopic.CustomerTreatmentCode);
            content.AddAttribute(2, "RecordId", customer!.Id);
            content.AddAttribute(3, "IsAggregate", true);
            content.CloseComponent();
        };

        builder.OpenComponent<TelerikDialog>(75);
        builder.AddAttribute(76, "Width", "45rem");
        builder.AddAttribute(77, "Height", "90vh");
        builder.AddAttribute(78, "Title", Lang["changelog_treatment_codes"].Value);
        builder.AddAttribute(79, "Visible", showChangeLog);
        builder.AddAttribute(80, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { showChangeLog = value; }));
        builder.AddAttribute(81, "DialogContent", changeLogContent);
        builder.CloseComponent();
    }
}
