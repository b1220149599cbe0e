/*
 * Renders a customer's tab strip inside a layout. Most tabs are iframes pointing at pages under a
 * base URL from the customer service, one tab shows workflow content, and a quotes tab appears
 * only when a store rule enables it. On initialization the component builds the queue filter from
 * the customer id, loads the rule that decides the quotes tab, and then builds the iframe URLs.
 * Tab changes flow from the Telerik tab strip into TabChangedHandler, which updates SelectedTab,
 * notifies the parent and rebuilds the URLs. The workflow queue list can open an appointment
 * window, whose visibility lives in showAppointment.
 */
using Zenlaria.Lms.Api.Enumeration.Rules;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Appointments;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Workflow;
using Zenlaria.App.Components.Workflow.Components;
using Zenlaria.App.Components.Workflow.Components.Queue;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Customer;

public class CustomerTabs : ComponentBase
{
    [Parameter]
    public CustomerTabType SelectedTab { get; set; }
    [Parameter]
    public uint? SelectedTabResourceId { get; set; }
    [Parameter]
    public CustomerModel? Customer { get; set; }
    [Parameter]
    public uint UserId { get; set; }
    [Parameter]
    public EventCallback<CustomerTabType> OnTabChanged { get; set; }
    /// <summary>
    /// The strip index is the enum's numeric value in both directions, so CustomerTabType must
    /// follow the tab order in RenderTabs: loans 0, workflow 1, activity 2, documents 3, history 4,
    /// references 5, quotes 6.
    /// </summary>
    private int ActiveTabIndex { get => (int)SelectedTab; }
    [Inject]
    private NavigationManager NavigationManager { get; set; } = default!;
    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; } = default!;
    [Inject]
    private ICustomerService CustomerService { get; set; } = default!;
    [Inject]
    private IUserService UserService { get; set; } = default!;
    [Inject]
    private IRulesService RulesService { get; set; } = default!;

    /// <summary>
    /// One navigator instance is passed to both the workflow container and the queue list, so they
    /// share it for the component's lifetime.
    /// </summary>
    private WorkflowNavigator workflowNavigator = new WorkflowNavigator();

    private string loansTabSource = string.Empty;
    private string activityTabSource = string.Empty;
    private string documentsTabSource = string.Empty;
    private string referencesTabSource = string.Empty;
    private string historyTabSource = string.Empty;

    /// <summary>
    /// Built once in OnInitializedAsync and handed to the queue list as FilterDetails.
    /// </summary>
    private WorkflowQueueFilterOptions queueFilter;
    private bool showAppointment = false;

    /// <summary>
    /// Set when the queue list asks to open an appointment; its CustomerId feeds the appointment
    /// form.
    /// </summary>
    private WorkflowQueueItem selectedQueueItem;
    private void OpenCreateAppointment(WorkflowQueueItem queueItem)
    {
        selectedQueueItem = queueItem;
        showAppointment = true;
    }
    private void CloseAppointment()
    {
        showAppointment = false;
    }

    protected override async Task OnInitializedAsync()
    {
        // A missing customer yields a filter with CustomerId 0.
        queueFilter = new WorkflowQueueFilterOptions { CustomerId = Customer?.Id ?? 0 };
        // Blazor can render once at the first await, so an early render may show empty iframe
        // sources and no quotes tab until both steps finish and the component renders again.
        await SetRules();
        SetTabsSource();
    }

    private bool enableQuotes;
    private async Task SetRules()
	{
        // The user's own store wins; a store id of 0 counts as none and falls back to the
        // customer's store, then to 0 when there is no customer.
        var userStoreId = (await UserService.GetUser()).StoreId;
        if(userStoreId == 0) userStoreId = this.Customer?.StoreId ?? 0;

		// Takes the first quote-system entry among the customer rules for that store, or null when
		// none matches; the local shadows the field, hence this.enableQuotes below.
		var enableQuotes = (await RulesService.GetRuleValues(RulesService.CustomerRules(), userStoreId))
			.Where(rule => rule.Rule == Rule.SystemRuleEnableQuoteSystem).FirstOrDefault();

		// A missing rule leaves quotes disabled; otherwise the rule's Boolean() value decides.
		this.enableQuotes = enableQuotes != null && enableQuotes.Boolean();
	}

    private void SetTabsSource()
    {
        // Each URL is the base URL plus a page path, with the customer id and color mode as query
        // values. For customer 42 the loans tab gets
        // {base}/tabs/loans.aspx?cid=42&colorMode={mode}.
        var colorMode = UserService.GetColorMode();
        this.loansTabSource = CustomerService.GetLegacyLmsUrl()
            + $"/tabs/loans.aspx?cid={Customer?.Id ?? 0}&colorMode={colorMode}";
        this.activityTabSource = CustomerService.GetLegacyLmsUrl()
            + $"/tabs/activity.aspx?cid={Customer?.Id ?? 0}&colorMode={colorMode}";
        this.documentsTabSource = CustomerService.GetLegacyLmsUrl()
            + $"/tabs/documents_tab.aspx?cid={Customer?.Id ?? 0}&colorMode={colorMode}";
        this.referencesTabSource = CustomerService.GetLegacyLmsUrl()
            + $"/tabs/references.aspx?cid={Customer?.Id ?? 0}&colorMode={colorMode}";
        this.historyTabSource = CustomerService.GetLegacyLmsUrl()
            + $"/tabs/history.aspx?cid={Customer?.Id ?? 0}&colorMode={colorMode}";
    }

    private async Task TabChangedHandler(int index)
    {
        // Sets the local value before raising the callback, so the strip stays on the chosen tab
        // even if the parent passes nothing back.
        SelectedTab = (CustomerTabType)index;
        await OnTabChanged.InvokeAsync(SelectedTab);
        // Re-reads the color mode, so the iframe URLs reflect its current value.
        SetTabsSource();
    }

    /// <summary>
    /// Emits two siblings: the tab container wrapped in ComponentBaseLayout, and an appointment
    /// window that is always in the tree but shown only while showAppointment is true.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<LayoutView>(0);
        builder.AddComponentParameter(1, "Layout", typeof(ComponentBaseLayout));
        builder.AddComponentParameter(2, "ChildContent", (RenderFragment)RenderTabContainer);
        builder.CloseComponent();

        builder.OpenComponent<TelerikWindow>(3);
        builder.AddComponentParameter(4, "Width", "42rem");
        builder.AddComponentParameter(5, "Height", "55rem");
        builder.AddComponentParameter(6, "Visible", showAppointment);
        // Closing through the window's own Close action clears showAppointment through this
        // callback.
        builder.AddComponentParameter(7, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => { showAppointment = value; }));
        builder.AddComponentParameter(8, "WindowActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<WindowAction>(0);
            actions.AddComponentParameter(1, "Name", "Close");
            actions.CloseComponent();
        }));
        builder.AddComponentParameter(9, "WindowTitle", (RenderFragment)(title =>
            title.AddContent(0, $"{Lang["appointment_add_header"]} {Customer?.FirstName} {Customer?.LastName}")));
        builder.AddComponentParameter(10, "WindowContent", (RenderFragment)(content =>
        {
            content.OpenComponent<AppointmentComp>(0);
            content.AddComponentParameter(1, "CustomerId", selectedQueueItem.CustomerId);
            content.AddComponentParameter(2, "OnClose", EventCallback.Factory.Create(this, CloseAppointment));
            content.AddComponentParameter(3, "IsEditing", false);
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void RenderTabContainer(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "id", "ZenlariaCustomerTabs");
        builder.AddAttribute(2, "class", "component-container");
        builder.OpenComponent<TelerikTabStrip>(3);
        // The strip gets both the index and its change callback, so the shown tab follows
        // SelectedTab.
        builder.AddComponentParameter(4, "ActiveTabIndex", ActiveTabIndex);
        builder.AddComponentParameter(5, "ActiveTabIndexChanged", EventCallback.Factory.Create<int>(this, TabChangedHandler));
        builder.AddComponentParameter(6, "Class", "tabstrip");
        builder.AddComponentParameter(7, "ChildContent", (RenderFragment)RenderTabs);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void RenderTabs(RenderTreeBuilder builder)
    {
        // Sequence numbers step by 10 because each AddTab uses sequence, sequence+1 and
        // sequence+2. The gaps keep numbers unique and stable whether or not the quotes tab is
        // emitted.
        AddTab(builder, 0, Lang["customer_tab_loans"], FrameContent(loansTabSource, "width: 100%;"));
        AddTab(builder, 10, Lang["customer_tab_workflow"], RenderWorkflowTab);
        AddTab(builder, 20, Lang["customer_tab_activity"], FrameContent(activityTabSource, "width: 100%;"));
        AddTab(builder, 30, Lang["customer_tab_documents"], FrameContent(documentsTabSource, "width: 100%;"));
        AddTab(builder, 40, Lang["customer_tab_history"], FrameContent(historyTabSource, "width: 100%;"));
        AddTab(builder, 50, Lang["customer_tab_references"], FrameContent(referencesTabSource, "width: 100%; min-height:350px !important"));
        // The quotes tab is added last, so leaving it out does not shift the indexes of the other
        // tabs.
        if (enableQuotes)
        {
            AddTab(builder, 60, Lang["quotes"], quotes =>
            {
                quotes.OpenComponent<QuoteList>(0);
                quotes.AddComponentParameter(1, "Customer", Customer);
                quotes.CloseComponent();
            });
        }
    }

    /// <summary>
    /// Uses three consecutive sequence numbers from sequence on, so calls must be spaced at least 3
    /// apart.
    /// </summary>
    private static void AddTab(RenderTreeBuilder builder, int sequence, string title, RenderFragment content)
    {
        builder.OpenComponent<TabStripTab>(sequence);
        builder.AddComponentParameter(sequence + 1, "Title", title);
        builder.AddComponentParameter(sequence + 2, "ChildContent", content);
        builder.CloseComponent();
    }

    /// <summary>
    /// The URL and style are captured when RenderTabs runs, so new URLs only reach the iframe on
    /// the next render.
    /// </summary>
    private static RenderFragment FrameContent(string source, string style) => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "component");
        builder.OpenElement(2, "iframe");
        builder.AddAttribute(3, "class", "tab");
        builder.AddAttribute(4, "src", source);
        builder.AddAttribute(5, "frameborder", "0");
        builder.AddAttribute(6, "style", style);
        builder.CloseElement();
        builder.CloseElement();
    };

    private void RenderWorkflowTab(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "component");
        // With a resource id the tab shows that single workflow; without one it lists the
        // customer's workflow queue, filtered by queueFilter.
        if (SelectedTabResourceId.HasValue)
        {
            builder.OpenComponent<WorkflowContainer>(2);
            builder.AddComponentParameter(3, "WorkflowId", SelectedTabResourceId.Value);
            builder.AddComponentParameter(4, "WorkflowNavigator", workflowNavigator);
            builder.CloseComponent();
        }
        else
        {
            // The two branches use different sequence numbers, so switching between them replaces
            // one component with the other rather than reusing it.
            builder.OpenComponent<WorkflowQueueList>(5);
            builder.AddComponentParameter(6, "UserId", UserId);
            builder.AddComponentParameter(7, "FilterDetails", queueFilter);
            builder.AddComponentParameter(8, "WorkflowNavigator", workflowNavigator);
            builder.AddComponentParameter(9, "QueueSource", WorkflowNavigatorQueueSource.CustomerTab);
            builder.AddComponentParameter(10, "OnOpenAppointmentClicked", EventCallback.Factory.Create<WorkflowQueueItem>(this, OpenCreateAppointment));
            builder.CloseComponent();
        }
        builder.CloseElement();
    }
}
