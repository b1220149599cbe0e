/*
 * Backs a workflow step's employment and income screen. It passes pay edits to the bound step
 * component and saves the step's properties through the workflow step provider whenever the
 * component raises SaveComponent. A separate action writes the last pay stub date to the
 * customer's primary employer and refreshes employers when the provider reports success.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

namespace Zenlaria.App.Components.Workflow.Components.Steps;

public partial class EmploymentAndIncomeVerificationStepUI :
    WorkflowComponentUIBase<EmploymentAndIncomeVerificationStep>
{
    [Inject]
    private ICustomerService CustomerService { get; set; }
    [Inject]
    private IProcessEventService ProcessEventService { get; set; }
    [Inject] private IStringLocalizer<Lang> Lang { get; set; }
    /// <summary>
    /// Controls whether the employer update action is available. It is cleared after an update and
    /// set again when a new date is entered.
    /// </summary>
    private bool updateEmployerEnabled = true;
    private bool pauseSaveComponet;

    private TelerikNotification PaystubUpdated { get; set; } = new TelerikNotification();

    protected override async Task OnInitializedAsync() {

        Component.SaveComponent += OnSaveComponent;
        // With a pay stub date already present, the update starts disabled until NewDateEntered
        // runs.
        if (Component.LastPayStubDate.HasValue && Component.LastPayStubDate.HasValue) {
            updateEmployerEnabled = false;
            StateHasChanged();
        }
        await base.OnInitializedAsync();
    }
    /// <summary>
    /// Handles the component's SaveComponent event and is subscribed during initialization. It is
    /// skipped while pauseSaveComponet is set.
    /// </summary>
    void OnSaveComponent(object sender, System.EventArgs args) {
        if (!pauseSaveComponet) {
            this.WorkflowContext.WorkflowStepProvider.UpdateEmploymentAndIncomeVerificationStepProperties(this.Component, ProcessEventService);
        }
    }
    private void NewDateEntered() {
        updateEmployerEnabled = true;
        StateHasChanged();
    }
    async Task UpdateEmployerLastPayStubDate() {
        if (this.Component is not null && this.Component.InstanceProperties is not null ) {
            if (Component.LastPayStubDate.HasValue) {
                if (await this.WorkflowContext.WorkflowStepProvider
                    .UpdatePrimaryEmployerLastPayStubDate(this.Component.InstanceProperties.CustomerId, Component.LastPayStubDate.Value)) {
                    CustomerService.RefreshCustomerEmployers();
                }
            }
        }
        updateEmployerEnabled = false;
        PaystubUpdated.Show(new NotificationModel() { Text = Lang["employer_updated"], ThemeColor = "success" });
    }
    void SetPayrollDetails() {
        // Any SaveComponent raised during UpdatePayrollDetails is ignored, so the explicit call
        // below performs one save afterwards.
        pauseSaveComponet = true;
        this.Component?.UpdatePayrollDetails();
        pauseSaveComponet = false;
        OnSaveComponent(this, new System.EventArgs());
    }
    void SetPayFrequency() {
        this.Component?.UpdatePayFrequency();
    }
    void SetPayDate() {
        this.Component?.UpdatePayDate();
    }
    void SetPayAmount() {
        this.Component?.UpdatePayAmount();
    }
}
