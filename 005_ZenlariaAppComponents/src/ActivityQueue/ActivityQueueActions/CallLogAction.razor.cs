/*
 * Decides how a call log is started for a customer from the activity queue, and shows a popup
 * window for that choice. On initialization it loads the customer and reads the store's
 * EnableCallLogWorkflows rule through SetRules. If only the classic call log is allowed, it opens
 * that page in a browser window and raises OnClose without ever marking the component ready.
 * Otherwise it renders LaunchCallLog inside the window and reacts to its callbacks: a created
 * workflow navigates to the workflow page, a classic choice opens the classic page, and cancel or
 * the close action raise OnClose.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System.Linq;
using System.Threading.Tasks;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Workflow;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Phone;
using Zenlaria.App.Components.Navigation;
using Zenlaria.Shared.Api.Models.Customer;
using System;
using Zenlaria.Shared.Api.Models.System;
using Microsoft.JSInterop;
using Zenlaria.Lms.Api.Enumeration.Rules;

namespace Zenlaria.App.Components.ActivityQueue.ActivityQueueActions
{
    public class CallLogAction : ComponentBase
    {
        [Inject] private IStringLocalizer<Lang> Lang { get; set; }
        [Inject] private IWorkflowProvider WorkflowProvider { get; set; }
        [Inject] private IRulesService RulesService { get; set; }
        [Inject] private ISystemService SystemService { get; set; }
        [Inject] private IUserService UserService { get; set; }
        [Inject] private ICustomerService CustomerService { get; set; }
        [Inject] private NavigationManager NavigationManager { get; set; }
        [Inject] private IJSRuntime JSRuntime { get; set; }
        [Parameter] public uint TopicId { get; set; }
        [Parameter] public uint CustomerId { get; set; }
        [Parameter] public EventCallback OnClose { get; set; }
        [Parameter] public string DisplayToken { get; set; } = string.Empty;

        /// <summary>
        /// False until initialization finishes on the workflow path, and the window content is a
        /// loader while it is false; on the classic-only path it never becomes true.
        /// </summary>
        private bool ready;
        private bool isVisible = true;
        /// <summary>
        /// Set only by SetRules. Together with showClassicCallLog it decides whether initialization
        /// skips the window (workflows off, classic on) and whether LaunchCallLog offers the
        /// classic option.
        /// </summary>
        private bool useCallLogWorkflows;
        private bool showClassicCallLog;
        private string oldLmsUrl = string.Empty;
        private CustomerModel customer;

        protected override async Task OnInitializedAsync()
        {
            // The customer has to be loaded before SetRules runs, because SetRules falls back to
            // customer.StoreId when the user has no store.
            await CustomerService.SetCustomerData(CustomerId, includeSystemStatuses: false, forceRefresh: false);
            customer = await CustomerService.GetCustomer(false);
            await SetRules();
            oldLmsUrl = SystemService.GetOldLmsUrl();
            // Classic-only configuration: the classic page opens straight away, so the chooser
            // window is never used and ready stays false.
            if (!useCallLogWorkflows && showClassicCallLog)
            {
                await OnOpenClassicalCallLog(customerPhoneId: 0);
                return;
            }
            await base.OnInitializedAsync();
            ready = true;
        }

        /// <summary>
        /// Maps the EnableCallLogWorkflows rule to two flags; a missing, null or unknown value yields the
        /// classic-only setting.
        /// </summary>
        private async Task SetRules()
        {
            var user = await UserService.GetUser();
            uint storeId = user.StoreId;
            // A store id of 0 on the user means no store, so the rule is read for the customer's
            // store instead; for example, user store 0 and customer store 12 read the rules of
            // store 12.
            if (storeId == 0)
                storeId = customer.StoreId;
            var customerValues = await RulesService.GetRuleValues(RulesService.CustomerRules(), storeId, 0, false);
            // Only the first EnableCallLogWorkflows entry is used, and any later duplicates are
            // ignored.
            var valueRule = customerValues.Where(x => x.Rule == Rule.EnableCallLogWorkflows).FirstOrDefault();
            if (valueRule is not null && valueRule.Value is not null)
            {
                // A C# string switch compares ordinally and case-sensitively, so a value that
                // differs only in case or spacing falls to the default branch.
                switch (valueRule.Value)
                {
                    case "Choose Call Log Type":
                        useCallLogWorkflows = true;
                        showClassicCallLog = true;
                        break;
                    case "Classic Call Log":
                        useCallLogWorkflows = false;
                        showClassicCallLog = true;
                        break;
                    case "Call Log Workflow":
                        useCallLogWorkflows = true;
                        showClassicCallLog = false;
                        break;
                    default:
                        useCallLogWorkflows = false;
                        showClassicCallLog = true;
                        break;
                }
            }
            else
            {
                useCallLogWorkflows = false;
                showClassicCallLog = true;
            }
        }

        /// <summary>
        /// Opens the newly created workflow by navigating inside the app, with no full page load
        /// and with a new history entry. When the customer is not loaded nothing happens, and
        /// OnClose is not raised either.
        /// </summary>
        private void OnWorkflowCreated(uint workflowId)
        {
            Console.WriteLine($"On Create Call Log Workflow Created: {workflowId}");
            if (customer is not null)
            {
                var navigator = new WorkflowNavigator();
                NavigationManager.NavigateTo(navigator.GetOpenWorkflowUrl(customer.Id, workflowId, WorkflowNavigatorQueueSource.ActivityQueue), false, false);
            }
        }

        /// <summary>
        /// Opens the classic call log page in a separate browser window, then raises OnClose
        /// whether or not the customer was loaded. For example, customer 42 with phone id 0 gives
        /// {oldLmsUrl}/customer/actionhost.aspx?ha=call-customer&amp;cid=42&amp;pid=0 in a window
        /// named Call-42.
        /// </summary>
        private async Task OnOpenClassicalCallLog(uint customerPhoneId)
        {
            if (customer is not null)
            {
                var oldLmsUrl = SystemService.GetOldLmsUrl();
                var url = $"{oldLmsUrl}/customer/actionhost.aspx?ha=call-customer&cid={customer.Id}&pid={customerPhoneId}";
                // window.open reuses an open window that has the same name, so repeated calls for
                // one customer load into the same window, while different customers get separate
                // windows.
                var target = $"Call-{customer.Id}";
                var features = "width=770,height=725";
                await JSRuntime.InvokeVoidAsync("window.open", url, target, features);
            }
            await OnClose.InvokeAsync();
        }

        private async Task OnCancel()
        {
            await OnClose.InvokeAsync();
        }

        /// <summary>
        /// Sequence numbers are fixed constants so the renderer can diff one render against the
        /// next; they must stay unique and in this order when elements are added.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<TelerikWindow>(0);
            builder.AddComponentParameter(1, "Width", "42rem");
            builder.AddComponentParameter(2, "Height", "10rem");
            builder.AddComponentParameter(3, "Visible", isVisible);
            // Keeps isVisible in step when the window changes its own visibility.
            builder.AddComponentParameter(4, "VisibleChanged", EventCallback.Factory.Create<bool>(this, (bool value) => { isVisible = value; }));
            builder.AddAttribute(5, "WindowTitle", (RenderFragment)(title =>
            {
                title.AddContent(6, Lang["launchcalllog_selectworkflow_title"].Value);
            }));
            builder.AddAttribute(7, "WindowActions", (RenderFragment)(actions =>
            {
                actions.OpenComponent<WindowAction>(8);
                actions.AddComponentParameter(9, "Name", "Close");
                // The close action raises OnClose directly and leaves isVisible unchanged.
                actions.AddComponentParameter(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, async () => await OnClose.InvokeAsync()));
                actions.CloseComponent();
            }));
            builder.AddAttribute(11, "WindowContent", (RenderFragment)(content =>
            {
                if (!ready)
                {
                    content.OpenComponent<ZenlariaLoader>(12);
                    content.CloseComponent();
                    return;
                }

                content.OpenComponent<LaunchCallLog>(13);
                content.AddComponentParameter(14, "CustomerId", CustomerId);
                // A phone number id of 0, the same value initialization passes when it opens the
                // classic call log without the chooser.
                content.AddComponentParameter(15, "CustomerPhoneNumberId", (uint?)0u);
                content.AddComponentParameter(16, "ShowClassicCallLog", showClassicCallLog);
                content.AddComponentParameter(17, "OnCancel", EventCallback.Factory.Create(this, OnCancel));
                content.AddComponentParameter(18, "OnWorkflowCreated", EventCallback.Factory.Create<uint>(this, OnWorkflowCreated));
                content.AddComponentParameter(19, "OnOpenClassicalCallLog", EventCallback.Factory.Create<uint>(this, OnOpenClassicalCallLog));
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
