/*
 * Blazor page, routed by customer id with optional refresh flag, workflow id, PlugNPay flag, or
 * tab name and tab resource id, that loads the user, the customer, system data and customer rules
 * before showing its content. OnInitializedAsync does the loading, then creates a JS object
 * reference and an observer id. The first OnAfterRenderAsync after loading uses them to register
 * two JS intersection observers. Those observers call back into the two JSInvokable methods, which
 * update flags that decide whether the floating summary shows. DisposeAsync removes the observers
 * by the same id and releases the reference.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using System;
using System.Threading.Tasks;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Customer;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Lms.Shared;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.User;
using Route = Microsoft.AspNetCore.Components.RouteAttribute;

namespace Zenlaria.App.Lms.Pages.Customer
{
    [@Route("/customernew")]
    [@Route("/customernew/{CustomerId:int}")]
    [@Route("/customernew/{CustomerId:int}/refresh/{ForceRefresh:bool?}")]
    [@Route("/customernew/{CustomerId:int}/{WorkflowId:int}")]
    [@Route("/customernew/{CustomerId:int}/plugnpayadd/{PlugNPay:bool}")]
    [@Route("/customernew/{CustomerId:int}/{SelectedTab}/{SelectedTabResourceId:int?}")]
    public class Default : ComponentBase, IAsyncDisposable
    {
        /// <summary>
        /// Route text, not an enum: SelectedTabType parses it case-insensitively and falls back to
        /// Loans, so "/customernew/5/foo" opens the Loans tab.
        /// </summary>
        [Parameter] public string SelectedTab { get; set; } = CustomerTabType.Loans.ToString();
        [Parameter] public int? SelectedTabResourceId { get; set; }
        [Parameter] public int? CustomerId { get; set; }
        [Parameter] public int? WorkflowId { get; set; }
        [Parameter] public bool? ForceRefresh { get; set; }
        [Parameter] public bool PlugNPay { get; set; }

        [Inject] private ICustomerService CustomerService { get; set; }
        [Inject] private IUserService UserService { get; set; }
        [Inject] private ISystemService SystemService { get; set; }
        [Inject] private IRulesService RulesService { get; set; }
        [Inject] private NavigationManager NavigationManager { get; set; }
        [Inject] private IJSRuntime JS { get; set; }

        private CustComp custComp;

        [CascadingParameter] private MainLayout Layout { get; set; }

        private bool Visible { get; set; }
        private string PageTitle { get; set; }
        /// <summary>
        /// One id is shared by both observers added in OnAfterRenderAsync, and DisposeAsync passes
        /// it once to RemoveObserver.
        /// </summary>
        private Guid observerGuid = Guid.Empty;
        private TelerikNotification NotificationComponent { get; set; }

        /// <summary>
        /// Set only at the end of a successful OnInitializedAsync; OnAfterRenderAsync waits for it
        /// because Blazor can render before the async initialization has finished.
        /// </summary>
        private bool pageInitialized;
        /// <summary>
        /// Keeps the observers from being added again on every later render.
        /// </summary>
        private bool observersInitialized;

        /// <summary>
        /// Both flags start true, so the floating summary stays hidden until JS reports that
        /// neither area is in view.
        /// </summary>
        private bool tabsIntersecting = true;
        private bool customerComponentsIntersecting = true;

        private DotNetObjectReference<Default> objRef;

        private CustomerModel Customer { get; set; }

        private User User { get; set; }

        /// <summary>
        /// Shows the summary only when both areas are out of view, for example once the user has
        /// scrolled past the customer components and the tab strip.
        /// </summary>
        private bool ShowFloatingSummary => !customerComponentsIntersecting && !tabsIntersecting;

        private CustomerTabType SelectedTabType => Enum.TryParse(SelectedTab, true, out CustomerTabType result) ? result : CustomerTabType.Loans;

        /// <summary>
        /// Removes the JS observers before disposing objRef, so JS no longer holds a reference that
        /// can call back into this instance; objRef stays null if loading threw, hence the
        /// null-conditional.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            await JS.InvokeVoidAsync("ZenlariaObserver.RemoveObserver", observerGuid.ToString());

            objRef?.Dispose();
        }

        /// <summary>
        /// Invoked from JS by the name passed to AddObserver, so renaming this method breaks the
        /// callback; StateHasChanged re-renders so ShowFloatingSummary is recomputed.
        /// </summary>
        [JSInvokable]
        public void CheckCustomerComponentsIntersection(bool isIntersecting)
        {
            customerComponentsIntersecting = isIntersecting;

            StateHasChanged();
        }

        /// <summary>
        /// Same contract as CheckCustomerComponentsIntersection, but for the tab strip header.
        /// </summary>
        [JSInvokable]
        public void CheckTabsIntersection(bool isIntersecting)
        {
            tabsIntersecting = isIntersecting;

            StateHasChanged();
        }

        /// <summary>
        /// Passed to both FloatingSummary and CustomerTabs, so a tab picked in either one updates
        /// SelectedTab and both receive the same SelectedTabType on the next render.
        /// </summary>
        private void ChangeTab(CustomerTabType tabType)
        {
            SelectedTab = tabType.ToString();

            StateHasChanged();
        }
        protected override async Task OnInitializedAsync()
        {
            // The bare "/customernew" route matches this page with no id, and it fails here.
            if(CustomerId == null)
            {
                throw new Exception("No customer id.");
            }

            // Defaulted so ForceRefresh.Value in the SetCustomerData call always has a value when
            // the refresh segment is absent.
            ForceRefresh ??= false;

            Layout.ShowLoader();
            Layout.IsBlazorPage = true;

            // The finally clears the loader even when loading throws; in that case Visible, objRef
            // and pageInitialized are never set, so nothing renders and no observers are added.
            try
            {
                // The user fetch, SetCustomerData and GetCustomer are all started before any
                // await, so they run concurrently; setCustomerTask is awaited last so its failure
                // still surfaces.
                var userTask = UserService.GetUser();

                var setCustomerTask = CustomerService.SetCustomerData((uint)CustomerId, false, ForceRefresh.Value);
                var customerTask = CustomerService.GetCustomer(false);

                User = await userTask;
                Customer = await customerTask;

                await setCustomerTask;

                await SystemService.SetSystemData(User.CompanyId.Value);

                // Falls back to the customer's store when the user has none; for example, user
                // StoreId 0 and customer StoreId 12 gives 12.
                var storeId = User.StoreId == 0 ? Customer.StoreId : User.StoreId;

                // The returned values are not used here; only the call is made.
                await RulesService.GetRuleValues(RulesService.CustomerRules(), storeId);

                PageTitle = $"{Customer.FirstName} {Customer.LastName}";

                Visible = true;
            }
            finally
            {
                Layout.ClearLoader();
            }

            // Created only after loading succeeds, because the observers registered in
            // OnAfterRenderAsync need this reference to call back.
            objRef = DotNetObjectReference.Create(this);

            observerGuid = Guid.NewGuid();

            pageInitialized = true;
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);

            if (pageInitialized && !observersInitialized)
            {
                // Watches, within the page's root div, the customer components (either the
                // personal or the business id) and reports changes to
                // CheckCustomerComponentsIntersection.
                await JS.InvokeVoidAsync("ZenlariaObserver.AddObserver", objRef, observerGuid.ToString(), "#ZenlariaCustomerPage", "#CustomerComponents, #BusinessCustomerComponents", "CheckCustomerComponentsIntersection");
                // Watches the Telerik tab strip's item wrapper and reports to
                // CheckTabsIntersection.
                await JS.InvokeVoidAsync("ZenlariaObserver.AddObserver", objRef, observerGuid.ToString(), "#ZenlariaCustomerPage", "#ZenlariaCustomerTabs > .k-tabstrip > .k-tabstrip-items-wrapper", "CheckTabsIntersection");

                // custComp is captured by reference only during render, so it is set here once the
                // visible content has rendered.
                if (PlugNPay && custComp != null)
                {
                    custComp.PlugNPay = true;
                }

                observersInitialized = true;
            }
        }

        /// <summary>
        /// Hand-built render tree: the sequence numbers are fixed per call site and must stay
        /// unique and stable for diffing. The outer div with the observer root id is always
        /// emitted, while the content appears only after loading sets Visible.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", "ZenlariaCustomerPage");

            if (Visible)
            {
                builder.OpenComponent<FloatingSummary>(2);
                // Recomputed on each render triggered by the intersection callbacks.
                builder.AddComponentParameter(3, "Visible", ShowFloatingSummary);
                builder.AddComponentParameter(4, "OnTabChanged", EventCallback.Factory.Create<CustomerTabType>(this, ChangeTab));
                builder.AddComponentParameter(5, "SelectedTab", SelectedTabType);
                builder.CloseComponent();

                builder.OpenComponent<Microsoft.AspNetCore.Components.Web.PageTitle>(6);
                builder.AddAttribute(7, "ChildContent", (RenderFragment)(titleBuilder =>
                {
                    titleBuilder.AddContent(8, PageTitle);
                }));
                builder.CloseComponent();

                builder.OpenComponent<TelerikNotification>(9);
                builder.AddComponentParameter(10, "Class", "demo-notification");
                builder.AddComponentParameter(11, "HorizontalPosition", NotificationHorizontalPosition.Center);
                builder.AddComponentParameter(12, "VerticalPosition", NotificationVerticalPosition.Top);
                // Keeps a reference to the notification so code can reach the rendered instance.
                builder.AddComponentReferenceCapture(13, value => NotificationComponent = (TelerikNotification)value);
                builder.CloseComponent();

                builder.OpenComponent<TelerikStackLayout>(14);
                builder.AddComponentParameter(15, "Height", "100%");
                builder.AddComponentParameter(16, "Orientation", StackLayoutOrientation.Vertical);
                builder.AddComponentParameter(17, "Width", "100%");
                builder.AddAttribute(18, "ChildContent", (RenderFragment)(stackBuilder =>
                {
                    stackBuilder.OpenComponent<CustComp>(19);
                    // Fills custComp after this fragment renders, which is why the PlugNPay flag
                    // is pushed in OnAfterRenderAsync.
                    stackBuilder.AddComponentReferenceCapture(20, value => custComp = (CustComp)value);
                    stackBuilder.CloseComponent();
                    stackBuilder.AddMarkupContent(21, "\r\n            ");
                    stackBuilder.OpenComponent<CustomerTabs>(22);
                    // Passes 0 when User is null.
                    stackBuilder.AddComponentParameter(23, "UserId", User?.UserId ?? 0u);
                    stackBuilder.AddComponentParameter(24, "Customer", Customer);
                    stackBuilder.AddComponentParameter(25, "OnTabChanged", EventCallback.Factory.Create<CustomerTabType>(this, ChangeTab));
                    stackBuilder.AddComponentParameter(26, "SelectedTab", SelectedTabType);
                    stackBuilder.AddComponentParameter(27, "SelectedTabResourceId", (uint?)SelectedTabResourceId);
                    stackBuilder.CloseComponent();
                }));
                builder.CloseComponent();
            }

            builder.CloseElement();
        }
    }
}
