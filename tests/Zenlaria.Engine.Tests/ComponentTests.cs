/*
 * Exercises engine workflow components directly. An EngineHost supplies an Autofac container for
 * lifetime scopes, from which events, data providers and controllers resolve their services, plus
 * Data collections that tests seed or inspect. The tests cover container repetition and
 * completion, verification of generic data input steps, signing-status data raising
 * PropertiesUpdated, and the mobile money controller's saved details and finish result.
 */
using Autofac;
using Serilog;
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;
using Workflow = Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Workflow;

namespace Zenlaria.Engine.Tests;

public class ComponentTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so every test gets a fresh host, and data
    /// seeded in one test does not reach another.
    /// </summary>
    private readonly EngineHost host = new();

    [Fact]
    public void Container_RepeatsItsComponents_AndIsCompleteOnlyWhenTheyAre()
    {
        var container = new Container { RepeatedComponents = new List<IWorkflowComponent> { new ChecklistStep() } };

        // Configuring turns the one repeated step into exactly one child, which the assertion
        // below relies on.
        container.ConfigureComponent();

        var child = Assert.IsType<ChecklistStep>(Assert.Single(container.ChildrenComponents).Component);
        Assert.False(container.Status.IsComplete);
        // Answering the only child is enough to flip the container to complete.
        child.AnswerValue = YesNoType.Yes;
        Assert.True(container.Status.IsComplete);
    }

    [Fact]
    public void GenericDataInputStep_VerifiedNo_IsNotStepComplete()
    {
        var step = new GenericDataInputStep { GenericValue = "42" };

        // A value alone is not enough: verification marked No keeps the step incomplete.
        step.VerificationStatus = YesNoType.No;

        Assert.False(step.StepComplete);
    }

    [Fact]
    public async Task GenericDataInputEvent_AValueForAnEmptyStep_MakesItStepComplete()
    {
        var step = new GenericDataInputStep { WorkflowComponentId = Guid.NewGuid() };
        using var scope = host.Container.BeginLifetimeScope();

        // The event finds the step in the workflow by its component id and writes the verification
        // status and value into it.
        await new GenericDataInputStepPropertiesChangedEvent { NewVerificationStatus = YesNoType.Yes, GenericValue = "42" }
            .ProcessEvent(scope, Log.Logger, 1, host.AdminId, new Workflow { WorkflowComponents = { step } }, step.WorkflowComponentId, "127.0.0.1");

        Assert.True(step.StepComplete);
    }

    [Fact]
    public async Task LoanTermsStep_ListenersSeeTheCompletionOfANewSigningStatus()
    {
        // The seeded signing status matches the transaction header attached below and expires a
        // day ahead.
        host.Data.SigningStatuses.Add(new LoanSigningStatus { TransHdrId = 9501, FinalExpirationDateUTC = DateTime.UtcNow.AddDays(1) });
        var step = new LoanTermsStep { InstanceProperties = new WorkflowInstanceProperties { CompanyId = 1 } };
        step.InstanceProperties.AppendAttachmentPoint(WorkflowAttachmentType.TransactionHeaderId, 9501);
        var seen = new List<bool>();
        // StepComplete is recorded on each update, so [true] proves a single update with
        // completion already set when listeners ran.
        step.PropertiesUpdated += (_, _) => seen.Add(step.StepComplete);
        using var scope = host.Container.BeginLifetimeScope();

        await scope.Resolve<IDataProvider>().Process(new[] { step });

        Assert.Equal(new[] { true }, seen);
    }

    [Fact]
    public void MobileMoneyController_SavesItsQueueDetails()
    {
        var controller = new MobileMoneyApprovalController { InstanceProperties = new WorkflowInstanceProperties { CompanyId = 1, WorkflowId = 7 } };
        controller.InstanceProperties.AppendAttachmentPoint(WorkflowAttachmentType.VehicleId, 7001);
        using var scope = host.Container.BeginLifetimeScope();

        // Called through the interface; the attached vehicle id is looked up in the host's seeded
        // data.
        var details = ((IWorkflowController)controller).SaveDetails(scope, 1, host.AdminId);

        Assert.Equal("Toyota", details.Single(d => d.Key == "Vehicle Make").StringValue);
    }

    [Fact]
    public async Task MobileMoneyController_WithoutItsItem_IsNotFinished()
    {
        using var scope = host.Container.BeginLifetimeScope();
        // No attachment point is added, so the controller has no item to approve. The finish must
        // fail and record no completed approval.
        var controller = new MobileMoneyApprovalController
        {
            InstanceProperties = new WorkflowInstanceProperties { CompanyId = 1, WorkflowId = 7 },
            DataAccessor = scope.Resolve<IWorkflowDataAccessor>(),
        };

        var result = await controller.FinishWorkflow(scope, Log.Logger, "127.0.0.1");

        Assert.False(result.IsSuccessful);
        Assert.Empty(host.Data.CompletedMobileMoneyApprovals);
    }
}
