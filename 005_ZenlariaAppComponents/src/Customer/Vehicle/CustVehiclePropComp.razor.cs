/*
 * Shows a customer's vehicle and property records as a card list, with dialogs to add, edit,
 * delete and view details. On first load it fetches the customer and the records, then reads store
 * rules and the user's groups to set the flags that filter the list and enable editing. Clicking
 * add or the pencil icon fills ActiveVehicleProp and opens a dialog hosting
 * CustVehiclePropEditComp. That dialog's OnClose calls Reload and its OnDelete calls ShowConfirm,
 * and the confirm dialog's delete button calls DeleteRecord. All markup is built by hand in
 * BuildRenderTree and its helpers, each of which opens its own sequence region.
 */
using CustomerStatus = Zenlaria.Lms.Api.Enumeration.Customer.CustomerStatus;
using Zenlaria.Lms.Api.Enumeration.Rules;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Telerik.SvgIcons;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Lms.Api.Utility;

namespace Zenlaria.App.Components.Customer.Vehicle
{
    public class CustVehiclePropComp : ComponentBase
    {
        /// <summary>
        /// Replaced with a fresh instance in OnInitializedAsync; used only to produce each card's
        /// status tooltip text.
        /// </summary>
        private CustVehicleLibrary lib = new CustVehicleLibrary();

        /// <summary>
        /// Drives the details dialog, which is rendered even before display is set, so it can open
        /// independently of the list.
        /// </summary>
        private bool detailsVisible = false;
        /// <summary>
        /// Starts true and is recomputed by CheckAddOrEditPermission once rules load; it gates both
        /// the add icon and the per-item pencil.
        /// </summary>
        private bool canAddOrEdit = true;
        /// <summary>
        /// Stays false until OnInitializedAsync has loaded data and set the rule flags, so the
        /// list, title and edit dialogs are not rendered before then.
        /// </summary>
        private bool display = false;
        /// <summary>
        /// Public so it can be set from outside the component; cleared by Reload, ShowConfirm and
        /// VisibleChangedHandler, and set again by DeleteCancel.
        /// </summary>
        public bool EditVisible { get; set; } = false;
        private bool addVisible = false;
        private bool confirmVisible = false;

        /// <summary>
        /// When false, records with PropType 1 are skipped in the list; set from the customer rule
        /// in SetComponentRules.
        /// </summary>
        private bool allowTitleLoanSecurePersonal = false;
        /// <summary>
        /// Set only when the user holds the hide/unhide group, and it lets items flagged IsHidden
        /// still be listed.
        /// </summary>
        private bool hideOverride = false;
        [Parameter] public CustComp? CustComp { get; set; }
        [Inject] private ICustomerService CustomerService { get; set; }
        [Inject] private IRulesService RulesService { get; set; }
        [Inject] private IUserService UserService { get; set; }
        [Inject] private IStringLocalizer<Lang> Lang { get; set; }
        /// <summary>
        /// Null until loaded; while null the list and the details button are omitted, but the
        /// details dialog still receives it.
        /// </summary>
        private List<CustomerVehicle>? VehicleProperty { get; set; }
        /// <summary>
        /// The record being added, edited or deleted; the confirm dialog is built only while this
        /// is non-null, because its content dereferences it.
        /// </summary>
        private CustomerVehicle? ActiveVehicleProp { get; set; }

        private CustomerModel? Customer { get; set; }
        /// <summary>
        /// Treats a missing customer as editable, so before load the title and pencil checks fall
        /// back to canAddOrEdit.
        /// </summary>
        private bool IsReadOnly => Customer?.IsReadOnly ?? false;

        /// <summary>
        /// Passed as OnClose to the edit component, so after a save or cancel the list and the
        /// customer are re-fetched with true and both edit dialogs close; StateHasChanged forces a
        /// render even when called outside an event callback.
        /// </summary>
        public async Task Reload()
        {
            VehicleProperty = await CustomerService.GetVehicleProperty(true);
            Customer = await CustomerService.GetCustomer(true);
            EditVisible = false;
            addVisible = false;
            StateHasChanged();
        }

        /// <summary>
        /// Passed as OnDelete; closes the edit dialog and opens the confirm dialog. No
        /// StateHasChanged is needed because the EventCallback re-renders this component after it
        /// runs.
        /// </summary>
        public void ShowConfirm()
        {
            confirmVisible = true;
            EditVisible = false;
        }

        /// <summary>
        /// The customer must be loaded before SetComponentRules, which throws when Customer is
        /// null. Display is set before the rules finish, so any render during that await uses the
        /// default flag values.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            Customer = await CustomerService.GetCustomer(false);
            VehicleProperty = await CustomerService.GetVehicleProperty(false);

            lib = new CustVehicleLibrary();
            display = true;
            await SetComponentRules();
            StateHasChanged();
        }

        /// <summary>
        /// Rules are looked up for the user's store when it is non-zero, else the customer's store:
        /// a user StoreId of 0 with a customer StoreId of 14 queries store 14. A missing title-loan
        /// rule counts as false.
        /// </summary>
        private async Task SetComponentRules()
        {
            if (Customer == null)
            {
                throw new Exception("Missing customer information.");
            }

            User user = await UserService.GetUser();
            uint storeId = user.StoreId > 0 ? user.StoreId : Customer.StoreId;
            List<ZenlariaRule> customerRules = await RulesService.GetRuleValues(RulesService.CustomerRules(), storeId, 0, false);
            var allowTitleLoanSecurePersonalRule = customerRules.Where(rule => rule.Rule == Rule.TitleLoanRuleAllowTitleLoanSecurePersonalPropery).FirstOrDefault();
            allowTitleLoanSecurePersonal = allowTitleLoanSecurePersonalRule?.Boolean() ?? false;
            canAddOrEdit = await CheckAddOrEditPermission(customerRules, user);
        }

        /// <summary>
        /// Checks run in a fixed order and the first match decides. Without the cust_vehicles group
        /// the user can never edit, and hideOverride stays false. With the hide/unhide group the
        /// user can edit even read-only or delinquent customers. Otherwise read-only customers are
        /// locked and non-delinquent ones are editable.
        /// </summary>
        private async Task<bool> CheckAddOrEditPermission(List<ZenlariaRule> rules, User user)
        {
            if (Customer == null)
            {
                throw new Exception("Missing customer information.");
            }

            if (!user.Groups.Any(x => x.Name == "cust_vehicles"))
            {
                return false;
            }

            // Setting hideOverride here is a side effect of the permission check, so hidden items
            // become visible only for users who also passed the cust_vehicles test above.
            if (user.Groups.Any(x => x.Name == "hide_unhide_customer_attributes"))
            {
                hideOverride = true;
                return true;
            }

            if (Customer.IsReadOnly)
            {
                return false;
            }
            
            if (Customer.Status != CustomerStatus.Delinquent)
            {
                return true;
            }
            
            // If the delinquent-update rule is missing or false, editing is allowed. Only when it
            // is true is the extra group lookup below required, so a delinquent customer with the
            // rule true needs ho_collections.
            if (!(rules.Where(x => x.Rule == Rule.AllowCustomerInfoUpdatesOnDelinquentAccounts).FirstOrDefault()?.Boolean() ?? false))
            {
                return true;
            }

            // Fetches groups through a second call instead of reading user.Groups, and returns
            // true only if one of them is named ho_collections.
            var allUserGroups = await UserService.GetUserGroups(false, CancellationToken.None);
            return allUserGroups.Any(group => group.Name == "ho_collections");
        }

        /// <summary>
        /// The edit dialog receives the object Clone returns rather than the list item itself, and
        /// the list is refreshed only through Reload.
        /// </summary>
        private void EditCustVehicleProperty(CustomerVehicle customerVehicle)
        {
            ActiveVehicleProp = customerVehicle.Clone();

            // Copies the customer's physical attributes onto the record being edited; each becomes
            // null when Customer is null.
            ActiveVehicleProp.EyeColor = Customer?.EyeColor;
            ActiveVehicleProp.Race = Customer?.Race;
            ActiveVehicleProp.Height = Customer?.Height;
            ActiveVehicleProp.Weight = Customer?.Weight;
            ActiveVehicleProp.Sex = Customer?.Sex;

            EditVisible = true;
        }

        /// <summary>
        /// Builds a blank record tied to the current customer, company and store. Convert.ToUInt32
        /// turns a null from a missing customer into 0.
        /// </summary>
        private void AddCustVehicleProperty()
        {
            ActiveVehicleProp = new();
            ActiveVehicleProp.CustomerId = Convert.ToUInt32(Customer?.Id);
            ActiveVehicleProp.CompanyId = Convert.ToUInt32(Customer?.CompanyId);
            ActiveVehicleProp.StoreId = Convert.ToUInt32(Customer?.StoreId);
            // Empty address link and lienholder objects with zero ids are created up front, so the
            // edit component receives non-null nested objects for a new record.
            ActiveVehicleProp.PropertyAddressLink = new()
            {
                PropertyId = 0,
                PropertyAddressId = 0,
                Address = new()
            };
            ActiveVehicleProp.CustomerVehicleLienholder = new()
            {
                CompanyId = Convert.ToUInt32(Customer?.CompanyId)
            };
            // New records always get PropType 2, which BuildVehicleItem renders as a vehicle with
            // year and VIN.
            ActiveVehicleProp.PropType = 2;

            addVisible = true;
        }

        /// <summary>
        /// Closing either edit dialog hides both, whatever value the dialog reports.
        /// </summary>
        private void VisibleChangedHandler(bool visible)
        {
            EditVisible = false;
            addVisible = false;
        }

        /// <summary>
        /// Returns to the edit dialog for the same ActiveVehicleProp, reversing ShowConfirm.
        /// </summary>
        private void DeleteCancel()
        {
            confirmVisible = false;
            EditVisible = true;
        }

        /// <summary>
        /// Re-fetches the whole list after the delete instead of removing the item locally;
        /// ActiveVehicleProp keeps its value, so the confirm dialog stays in the tree but hidden.
        /// </summary>
        private async Task DeleteRecord(CustomerVehicle customerVehicle)
        {
            await CustomerService.DeleteVehicleProp(customerVehicle);
            VehicleProperty = await CustomerService.GetVehicleProperty(true);
            confirmVisible = false;
            StateHasChanged();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (display)
            {
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "id", "Vehicle-CustVehiclePropComp");
                builder.AddAttribute(2, "class", "component");

                BuildTitle(builder, 3);

                builder.OpenElement(4, "div");
                builder.AddAttribute(5, "class", "p-2");
                builder.AddAttribute(6, "style", "margin-bottom: 0;");
                // Filtering happens only here at render time; VehicleProperty keeps every record,
                // including those skipped.
                if (VehicleProperty != null)
                {
                    foreach (var item in VehicleProperty)
                    {
                        // PropType 1 records need the title-loan rule. A hidden record with
                        // PropType 1 appears only when both the rule and hideOverride are true.
                        if (item.PropType == 1 && !allowTitleLoanSecurePersonal)
                        {
                            continue;
                        }

                        if (item.IsHidden && !hideOverride)
                        {
                            continue;
                        }

                        // Every card shares sequence 7 inside its own region and has no key, so
                        // rerenders match cards to records by position.
                        BuildVehicleItem(builder, 7, item);
                    }

                    // Counts the unfiltered list, so the details button shows whenever any record
                    // exists, even if every card was filtered out.
                    if (VehicleProperty.Count() > 0)
                    {
                        builder.OpenComponent<TelerikStackLayout>(8);
                        builder.AddComponentParameter(9, "Orientation", StackLayoutOrientation.Horizontal);
                        builder.AddAttribute(10, "ChildContent", (RenderFragment)(layout =>
                        {
                            layout.OpenElement(0, "div");
                            layout.AddAttribute(1, "class", "cust-comp-btn-container");
                            layout.OpenComponent<TelerikButton>(2);
                            layout.AddComponentParameter(3, "Class", "btn btn-primary float-end");
                            // Only sets the flag; the details dialog built at the end of this
                            // method reads it when it renders.
                            layout.AddComponentParameter(4, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => detailsVisible = true));
                            layout.AddAttribute(5, "ChildContent", (RenderFragment)(content => content.AddContent(0, Lang["customer_details"].Value)));
                            layout.CloseComponent();
                            layout.CloseElement();
                        }));
                        builder.CloseComponent();
                    }
                }
                builder.CloseElement();
                builder.CloseElement();

                // Both dialogs host the same edit component with the same ActiveVehicleProp and
                // differ only in their visibility flag and title key.
                BuildVehicleDialog(builder, 11, EditVisible, "customer_vehicle_edit_title");
                BuildVehicleDialog(builder, 12, addVisible, "customer_vehicle_add_title");

                if (ActiveVehicleProp != null)
                {
                    BuildConfirmDialog(builder, 13);
                }
            }

            // Built outside the display check and given the full unfiltered list, including
            // records the cards skip.
            builder.OpenComponent<TelerikDialog>(14);
            builder.AddComponentParameter(15, "Title", Lang["customer_vehicle_details"].Value);
            builder.AddComponentParameter(16, "Width", "85%;");
            builder.AddComponentParameter(17, "Visible", detailsVisible);
            builder.AddComponentParameter(18, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => detailsVisible = value));
            builder.AddAttribute(19, "DialogContent", (RenderFragment)(content =>
            {
                content.OpenComponent<CustVehiclePropDetailsComp>(0);
                content.AddComponentParameter(1, "VP", VehicleProperty);
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// When the customer is read-only the add control is omitted entirely; when the user lacks
        /// permission the element still renders but has no click handler or icon.
        /// </summary>
        private void BuildTitle(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component-title");
            builder.OpenElement(2, "label");
            builder.AddContent(3, Lang["customer_header_vehicles_property"].Value);
            builder.CloseElement();
            if (!IsReadOnly)
            {
                builder.OpenComponent<TelerikTooltip>(4);
                // The tooltip finds the add element by its id and shows that element's title text.
                builder.AddComponentParameter(5, "TargetSelector", "#vehicle-add");
                builder.AddComponentParameter(6, "Position", TooltipPosition.Top);
                builder.CloseComponent();

                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "id", "vehicle-add");
                builder.AddAttribute(9, "title", Lang["generic_add"].Value);
                builder.AddAttribute(10, "class", "float-end");
                if (canAddOrEdit)
                {
                    builder.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddCustVehicleProperty));
                    builder.OpenComponent<TelerikFontIcon>(12);
                    builder.AddComponentParameter(13, "Icon", (FontIcon?)FontIcon.Plus);
                    builder.AddComponentParameter(14, "class", "clickable");
                    builder.CloseComponent();
                }
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Lays out one record as a four-column grid: an edit column, two middle columns for
        /// description, identifier and amounts, and an active marker column.
        /// </summary>
        private void BuildVehicleItem(RenderTreeBuilder builder, int sequence, CustomerVehicle item)
        {
            // PropType 2 shows the year and VIN; any other type shows only make and model and the
            // serial number.
            bool isVehicle = item.PropType == 2;

            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component-item");
            builder.AddAttribute(2, "style", "padding-left: 0;");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "style", "display: grid; grid-template-columns: 1.25rem 1fr 1fr 1.25rem;");

            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "style", "grid-column: 1; grid-row: span 3;");
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "component-piece");
            builder.AddAttribute(9, "style", "text-align: center; display: table; border-radius: 4px 0 0 4px; border-right: 1px solid var(--accent-4); text-align: center;");
            // The pencil opens EditCustVehicleProperty with this loop's item. Without permission
            // an empty disabled span takes its place, and read-only customers get neither.
            if (!IsReadOnly)
            {
                if (canAddOrEdit)
                {
                    builder.OpenElement(10, "span");
                    builder.AddAttribute(11, "class", "k-icon k-i-pencil");
                    builder.AddAttribute(12, "style", "font-size: small;");
                    builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditCustVehicleProperty(item)));
                    builder.CloseElement();
                }
                else
                {
                    builder.AddMarkupContent(14, "<span class=\"k-disabled\" style=\"font-size: small;\"></span>");
                }
            }
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "style", "grid-column: 2 / span 2; grid-row: 1;");
            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "style", "border-right: 1px solid var(--accent-4); text-align: center; border-bottom: 1px solid var(--accent-4); text-align: center;");
            builder.OpenElement(19, "span");
            builder.AddAttribute(20, "style", "text-overflow: ellipsis; white-space: nowrap;");
            if (isVehicle)
            {
                builder.OpenElement(21, "span");
                builder.AddContent(22, item.VehicleYear);
                // A non-breaking space keeps the year and the make from running together.
                builder.AddContent(23, "\u00A0");
                builder.CloseElement();
            }
            builder.OpenElement(24, "span");
            builder.AddContent(25, item.VehicleMake);
            builder.AddContent(26, " ");
            builder.AddContent(27, item.VehicleModel);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "style", "grid-column: 2 / span 2; grid-row: 2;");
            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "style", "text-align: center; border-bottom: 1px solid var(--accent-4); border-right: 1px solid var(--accent-4); text-align: center;");
            builder.OpenElement(32, "span");
            builder.AddAttribute(33, "style", "text-overflow: ellipsis; white-space: nowrap;");
            builder.AddContent(34, isVehicle ? item.VehicleVin : item.SerialNumber);
            builder.CloseElement();
            builder.OpenElement(35, "span");
            // The question-mark icon carries the status text from lib as its title, so the text
            // appears on hover.
            builder.AddAttribute(36, "title", lib.GetStatusTooltip(item));
            builder.AddAttribute(37, "class", "tooltip-target");
            builder.AddAttribute(38, "style", "margin-left: 1rem;");
            builder.OpenComponent<TelerikSvgIcon>(39);
            builder.AddComponentParameter(40, "Icon", SvgIcon.QuestionCircle);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(41, "div");
            builder.AddAttribute(42, "style", "grid-column: 2; grid-row: 3;");
            builder.OpenElement(43, "div");
            builder.AddAttribute(44, "style", "border-right: 1px solid var(--accent-4); text-align: center;");
            builder.OpenElement(45, "span");
            builder.AddContent(46, "MAX - ");
            // Formatted as currency in the current culture.
            builder.AddContent(47, item.MaxLoanAmount.ToString("c"));
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(48, "div");
            builder.AddAttribute(49, "style", "grid-column: 3; grid-row: 3; border-right: 1px solid var(--accent-4);");
            builder.OpenElement(50, "div");
            builder.AddAttribute(51, "style", "text-align: center;");
            builder.OpenElement(52, "span");
            builder.AddContent(53, "EST - ");
            // EstimatedValue is nullable, and a null leaves only "EST - " with nothing after it.
            builder.AddContent(54, item.EstimatedValue?.ToString("c"));
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(55, "div");
            builder.AddAttribute(56, "style", "grid-column: 4; grid-row: span 3;");
            builder.OpenElement(57, "div");
            builder.AddAttribute(58, "class", "component-piece");
            builder.AddAttribute(59, "style", "text-align: center; display: table; text-align: center;");
            if (item.Active)
            {
                // Each card's active marker gets an id built from the record Id so its tooltip
                // targets only that span; e.g. Id 42 gives vehicle-active-42.
                string activeId = "vehicle-active-" + item.Id.ToString();
                builder.OpenComponent<TelerikTooltip>(60);
                builder.AddComponentParameter(61, "TargetSelector", "#" + activeId);
                builder.AddComponentParameter(62, "Position", TooltipPosition.Top);
                builder.CloseComponent();
                builder.OpenElement(63, "span");
                builder.AddAttribute(64, "id", activeId);
                builder.AddAttribute(65, "style", "color: green;");
                builder.AddAttribute(66, "title", Lang["generic_active"].Value);
                builder.AddContent(67, "A");
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        /// <summary>
        /// Used for both the add and edit dialogs; the content lambda reads ActiveVehicleProp and
        /// Customer when the dialog renders, not when this method runs.
        /// </summary>
        private void BuildVehicleDialog(RenderTreeBuilder builder, int sequence, bool visible, string titleKey)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<TelerikDialog>(0);
            builder.AddComponentParameter(1, "Visible", visible);
            builder.AddComponentParameter(2, "VisibleChanged", EventCallback.Factory.Create<bool>(this, VisibleChangedHandler));
            builder.AddComponentParameter(3, "Title", Lang[titleKey].Value);
            builder.AddComponentParameter(4, "Width", "50%");
            builder.AddComponentParameter(5, "Class", "edit-dialog cust-prop-edit-dialog");
            builder.AddAttribute(6, "DialogContent", (RenderFragment)(content =>
            {
                content.OpenComponent<CustVehiclePropEditComp>(0);
                // EventCallback.Factory binds Reload and ShowConfirm to this component, so it
                // re-renders after the child invokes them.
                content.AddComponentParameter(1, "OnClose", EventCallback.Factory.Create(this, Reload));
                content.AddComponentParameter(2, "OnDelete", EventCallback.Factory.Create(this, ShowConfirm));
                content.AddComponentParameter(3, "ActiveVehicleProp", ActiveVehicleProp);
                content.AddComponentParameter(4, "StoreId", Customer?.StoreId);
                content.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        /// <summary>
        /// Visibility is bound to confirmVisible; the delete button acts on ActiveVehicleProp as it
        /// is when clicked.
        /// </summary>
        private void BuildConfirmDialog(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);
            builder.OpenComponent<TelerikDialog>(0);
            builder.AddComponentParameter(1, "Title", Lang["generic_confirm_delete_label"].Value);
            builder.AddComponentParameter(2, "Width", "25rem");
            builder.AddComponentParameter(3, "Class", "edit-dialog");
            builder.AddComponentParameter(4, "Visible", confirmVisible);
            builder.AddComponentParameter(5, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => confirmVisible = value));
            builder.AddAttribute(6, "DialogContent", (RenderFragment)(content =>
            {
                var vehicle = ActiveVehicleProp!;
                // Make Ford and model Ranger give ": Ford - Ranger?"; if either is null or empty
                // the prompt ends with " ?".
                string description = !string.IsNullOrEmpty(vehicle.VehicleMake) && !string.IsNullOrEmpty(vehicle.VehicleModel)
                    ? $": {vehicle.VehicleMake} - {vehicle.VehicleModel}?"
                    : " ?";

                content.OpenElement(0, "span");
                content.AddContent(1, Lang["customer_vehicle_sure_delete"].Value);
                content.AddContent(2, description);
                content.CloseElement();

                content.OpenElement(3, "div");
                content.AddAttribute(4, "style", "display: grid; grid-template-columns: 1fr 1fr; width: 100%; margin-top: 1rem;");

                content.OpenElement(5, "div");
                content.AddAttribute(6, "style", "grid-column: 1");
                content.OpenComponent<TelerikButton>(7);
                content.AddComponentParameter(8, "ButtonType", ButtonType.Button);
                content.AddComponentParameter(9, "Class", "btn btn-action btn-cancel");
                // Cancel goes back to the edit dialog instead of just closing.
                content.AddComponentParameter(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, DeleteCancel));
                content.AddAttribute(11, "ChildContent", (RenderFragment)(label => label.AddContent(0, Lang["generic_cancel_label"].Value)));
                content.CloseComponent();
                content.CloseElement();

                content.OpenElement(12, "div");
                content.AddAttribute(13, "style", "grid-column: 2");
                content.OpenComponent<TelerikButton>(14);
                content.AddComponentParameter(15, "ButtonType", ButtonType.Button);
                content.AddComponentParameter(16, "Class", "btn btn-action btn-danger float-end");
                content.AddComponentParameter(17, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DeleteRecord(ActiveVehicleProp!)));
                content.AddAttribute(18, "ChildContent", (RenderFragment)(label => label.AddContent(0, Lang["generic_delete_label"].Value)));
                content.CloseComponent();
                content.CloseElement();

                content.CloseElement();
            }));
            builder.CloseComponent();
            builder.CloseRegion();
        }
    }
}
