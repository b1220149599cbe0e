/*
 * Renders one workflow instance: its optional controller and each included component, each turned
 * into a UI type plus a parameter dictionary through UITypeResolver. Rendering follows the
 * WorkflowContext passed in. OnParametersSet subscribes to that context's rebind and refresh
 * events, moving the subscription when the context object changes, and Dispose removes it. A
 * rebind swaps in the new instance, while a refresh only rebuilds the context's index items. Both
 * then re-render. Closing navigates to a return URL taken from WorkflowNavigator for the
 * instance's customer.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Navigation;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components;

public partial class Workflow : ComponentBase, IToggleableComponent, IDisposable {

    private bool IsLoading { get; set; }

    [Inject]
    public NavigationManager NavigationManager { get; set; }

    [Inject]
    public IStringLocalizer<Lang> Localizer { get; set; }

    [Inject]
    public IWorkflowProvider WorkflowProvider { get; set; }

    [Parameter]
    public IWorkflow Instance { get; set; } = default;

    [Parameter]
    public WorkflowContext WorkflowContext { get; set; }

    [Parameter]
    public WorkflowNavigator WorkflowNavigator { get; set; }

    [Parameter]
    public bool Enabled { get; set; } = true;

    [Parameter]
    public EventCallback<bool> OnToggleAutoCompleting { get; set; }

    /// <summary>
    /// True only when an instance is set and it has a controller.
    /// </summary>
    private bool HasController {
        get {
            return Instance != null && Instance.Controller != null;
        }
    }

    /// <summary>
    /// A new descriptor is built on every read, with the current Enabled value. The controller
    /// alone also receives an OnToggleAutoCompleting callback, which forwards to this component's
    /// own parameter.
    /// </summary>
    private WorkflowDynamicComponent ControllerComponent {
        get {
            if(Instance?.Controller != null) {
                // The delegate is bound to WorkflowContext, so a context must be set before the
                // controller is rendered. The rendered UI uses it to register itself with the
                // context.
                var handleRegisterAction = new Action<WorkflowComponentUIBase>(WorkflowContext.RegisterComponent);

                return new WorkflowDynamicComponent(
                    UITypeResolver.GetUIType(Instance.Controller),
                    new Dictionary<string, object> {
                        { "Component", Instance.Controller },
                        { "WorkflowEnabled", Enabled },
                        { "WorkflowContext", WorkflowContext },
                        { "OnToggleAutoCompleting", EventCallback.Factory.Create<bool>(this, async isAutoCompleting => {
                                await HandleToggleAutoCompleting(isAutoCompleting);
                            })
                        },
                        { "RegisterAction", handleRegisterAction }
                    }
                );
            }

            return null;
        }
    }

    /// <summary>
    /// Unsubscribes from the context that was actually subscribed to, which may differ from the
    /// current parameter. The flag makes a second call, or a call with no subscription, do nothing.
    /// </summary>
    public void Dispose() {
        if(handlersAdded) {
            previousWorkflowContext.OnRebindWorkflow -= OnRebindWorkflow;
            previousWorkflowContext.OnRefreshWorkflow -= OnRefreshWorkflow;
            handlersAdded = false;
        }

        GC.SuppressFinalize(this);
    }
    protected override void OnParametersSet() {
        base.OnParametersSet();

        // Resubscribes only when a non-null context differs from the last one. A null context
        // leaves the old subscription in place. Detaching from the old context first keeps
        // handlers from being attached twice.
        if(WorkflowContext != null && previousWorkflowContext != WorkflowContext) {
            if(previousWorkflowContext != null) {
                previousWorkflowContext.OnRebindWorkflow -= OnRebindWorkflow;
                previousWorkflowContext.OnRefreshWorkflow -= OnRefreshWorkflow;
            }

            previousWorkflowContext = WorkflowContext;

            WorkflowContext.OnRebindWorkflow += OnRebindWorkflow;
            WorkflowContext.OnRefreshWorkflow += OnRefreshWorkflow;
            handlersAdded = true;
        }
    }

    private void OnRebindWorkflow(object sender, Zenlaria.Lms.Api.Utility.EventArgs<IWorkflow> workflow) {
        // A rebind is ignored while no instance is set. Otherwise the new workflow replaces it,
        // and index items are rebuilt before the re-render.
        if(Instance != null) {
            Instance = workflow.Value;
            WorkflowContext.ProduceIndexItems();
            StateHasChanged();
        }
    }

    private void OnRefreshWorkflow(object sender, EventArgs e) {
        WorkflowContext.ProduceIndexItems();
        StateHasChanged();
    }

    /// <summary>
    /// Lazy, so the conditions are checked again on every enumeration. For example, three entries
    /// where one is null and one reports IsIncluded false after CheckConditions yield a single
    /// descriptor.
    /// </summary>
    private IEnumerable<WorkflowDynamicComponent> GetComponents() {
        if(Instance?.IncludedWorkflowComponents == null) {
            yield break;
        }

        foreach(var component in Instance.IncludedWorkflowComponents) {
            if(component == null) {
                continue;
            }

            // Runs before IsIncluded is read, so inclusion is decided after this pass's checks.
            component.CheckConditions();

            if(!component.IsIncluded) {
                continue;
            }

            var handleRegisterAction = new Action<WorkflowComponentUIBase>(WorkflowContext.RegisterComponent);

            var uiProps = new Dictionary<string, object> {
                { "Component", component },
                { "WorkflowEnabled", Enabled },
                { "WorkflowContext", WorkflowContext },
                { "RegisterAction", handleRegisterAction }
            };

            var uiType = UITypeResolver.GetUIType(component);

            yield return new WorkflowDynamicComponent(uiType, uiProps);
        }
    }

    private void OnCloseHandler() {
        // Customer id 0 is used when the instance or its properties are missing.
        var returnUrl = WorkflowNavigator.GetWorkflowCloseReturnUrl(Instance?.InstanceProperties?.CustomerId ?? 0);
        // Client-side navigation without a forced reload, adding a history entry rather than
        // replacing the current one.
        NavigationManager.NavigateTo(returnUrl, false, false);
    }

    private async Task HandleToggleAutoCompleting(bool isAutoCompleting) {
        await OnToggleAutoCompleting.InvokeAsync(isAutoCompleting);
    }

    private async Task HandleLoadingChanged(bool isLoading) {
        IsLoading = isLoading;
        // InvokeAsync runs the re-render on the renderer's dispatcher, so this can be called from
        // any thread.
        await InvokeAsync(StateHasChanged);
    }

    private record WorkflowDynamicComponent(Type UIType, Dictionary<string, object> Parameters);

    /// <summary>
    /// Tracks which context holds the subscribed handlers, so Dispose and context changes can
    /// detach them.
    /// </summary>
    private bool handlersAdded;
    private WorkflowContext previousWorkflowContext;
}
