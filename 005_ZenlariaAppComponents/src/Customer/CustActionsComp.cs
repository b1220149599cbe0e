/*
 * Renders the customer actions panel, which is a titled box with two buttons, plus two dialogs
 * whose visibility follows flags held on the component. The new-application button opens a dialog
 * that hosts CustNewAppComp, and that form reports back through ShowHideModal and
 * ApplicationInitialSubmit. The quote button opens a larger dialog that shows the legacy quote
 * page in an iframe. All labels come from the localizer, and which buttons appear depends on flags
 * set during initialization.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Customer.Actions;
using Zenlaria.Shared.Api.Models.Actions;
using Zenlaria.Shared.Api.Models.Application.V2;

namespace Zenlaria.App.Components.Customer
{
    public partial class CustActionsComp
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The panel is wrapped in LayoutView with ComponentBaseLayout so it renders inside
            // that layout, while the two dialogs are added afterwards at the top level of the
            // tree.
            builder.OpenComponent<LayoutView>(0);
            builder.AddComponentParameter(1, "Layout", typeof(ComponentBaseLayout));
            // Everything inside this fragment becomes the layout's body, so the panel markup has
            // to be built here rather than directly on the builder.
            builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenElement(3, "div");
                content.AddAttribute(4, "id", "CustActionsComp");
                content.AddAttribute(5, "class", "component");

                content.OpenElement(6, "div");
                content.AddAttribute(7, "class", "component-title");
                content.OpenElement(8, "label");
                content.AddContent(9, Lang["customer_header_actions"].Value);
                content.CloseElement();
                content.CloseElement();

                content.OpenElement(11, "div");
                content.AddAttribute(12, "class", "p-2");
                content.AddAttribute(13, "style", "margin-bottom: 0; display: flex;");

                content.OpenComponent<TelerikButton>(14);
                // The button is not shown while this flag is false, which is the case unless the
                // CanResubmit rule is true and the customer is an individual.
                content.AddComponentParameter(15, "Visible", newAppButtonVisible);
                content.AddComponentParameter(16, "Class", "btn btn-primary btn-action");
                // A click runs NewApplication, which sets newApplicationVisible and re-renders so
                // the application dialog below opens.
                content.AddComponentParameter(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, NewApplication));
                content.AddComponentParameter(18, "ChildContent", (RenderFragment)(buttonContent =>
                {
                    buttonContent.AddContent(19, Lang["customer_button_new_application"].Value);
                }));
                content.CloseComponent();

                content.OpenComponent<TelerikButton>(21);
                content.AddComponentParameter(22, "Visible", quoteButtonVisible);
                content.AddComponentParameter(23, "Class", "btn btn-primary btn-action");
                // The EventCallback is bound to this component, so Blazor re-renders it after the
                // lambda sets the flag, and the quote dialog opens without an explicit
                // StateHasChanged.
                content.AddComponentParameter(24, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { quoteWindowVisible = true; }));
                content.AddComponentParameter(25, "ChildContent", (RenderFragment)(buttonContent =>
                {
                    buttonContent.AddContent(26, Lang["customer_button_new_quote"].Value);
                }));
                content.CloseComponent();

                content.CloseElement();
                content.CloseElement();
            }));
            builder.CloseComponent();

            builder.OpenComponent<TelerikDialog>(28);
            // NewLoanAppHeader is built once during initialization from the customer's name and
            // identifiers, so the title does not change while the component lives.
            builder.AddComponentParameter(29, "Title", NewLoanAppHeader);
            builder.AddComponentParameter(30, "Width", "40%");
            builder.AddComponentParameter(31, "Height", "63%");
            builder.AddComponentParameter(32, "Class", "edit-dialog");
            builder.AddComponentParameter(33, "Visible", newApplicationVisible);
            // The dialog writes its new visibility back here when it closes itself, so the flag
            // stays in step and the next render does not reopen it.
            builder.AddComponentParameter(34, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { newApplicationVisible = value; }));
            builder.AddComponentParameter(35, "DialogContent", (RenderFragment)(dialogContent =>
            {
                dialogContent.OpenComponent<CustNewAppComp>(36);
                dialogContent.AddComponentParameter(37, "NotificationMessagingHandler", MessageHandler);
                // ShowHideModal replaces this context with the one returned by the form, so
                // reopening the dialog hands the form its latest state.
                dialogContent.AddComponentParameter(38, "ApplicationContext", ApplicationContext);
                // The form reports the final submission result here, and the handler closes or
                // reopens the dialog depending on whether it failed.
                dialogContent.AddComponentParameter(39, "OnApplicationSubmitted", EventCallback.Factory.Create<ApplicationInitialSubmitResponseModel>(this, ApplicationInitialSubmit));
                // The form calls this while a submission is in progress, so the loader can be
                // shown and the dialog hidden, then reversed.
                dialogContent.AddComponentParameter(40, "OnShowHideModal", EventCallback.Factory.Create<NewApplicationResponse>(this, ShowHideModal));
                dialogContent.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<TelerikDialog>(42);
            builder.AddComponentParameter(43, "Title", Lang["create_quote"].Value);
            builder.AddComponentParameter(44, "Width", "60%");
            builder.AddComponentParameter(45, "Height", "80%");
            builder.AddComponentParameter(46, "Class", "action-window");
            // Only the quote button's click sets this flag to true, and VisibleChanged clears it
            // when the dialog is closed.
            builder.AddComponentParameter(47, "Visible", quoteWindowVisible);
            builder.AddComponentParameter(48, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { quoteWindowVisible = value; }));
            builder.AddComponentParameter(49, "DialogContent", (RenderFragment)(dialogContent =>
            {
                dialogContent.OpenElement(50, "iframe");
                dialogContent.AddAttribute(51, "class", "action-iframe");
                // The URL is built once during initialization. It is null until then (and stays
                // null when no customer was found), but the dialog cannot be opened before the
                // buttons become visible.
                dialogContent.AddAttribute(52, "src", quoteWindowUrl);
                dialogContent.CloseElement();
            }));
            builder.CloseComponent();
        }
    }
}
