using Autofac;
using Serilog;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;
using Workflow = Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Workflow;

namespace Zenlaria.Engine.Tests;

public class ComponentTests
{
    private readonly EngineHost host = new();

    [Fact]
    public void Container_RepeatsItsComponents_AndIsCompleteOnlyWhenTheyAre()
    {
        var container = new Container { RepeatedComponents = new List<IWorkflowComponent> { new ChecklistStep() } };

        container.ConfigureComponent();

        var child = Assert.IsType<ChecklistStep>(Assert.Single(container.ChildrenComponents).Component);
        Assert.False(container.Status.IsComplete);
        child.AnswerValue = YesNoType.Yes;
        Assert.True(container.Status.IsComplete);
    }

    [Fact]
    public void GenericDataInputStep_VerifiedNo_IsNotStepComplete()
    {
        var step = new GenericDataInputStep { GenericValue = "42" };

        step.VerificationStatus = YesNoType.No;

        Assert.False(step.StepComplete);
    }

    [Fact]
    public async Task GenericDataInputEvent_AValueForAnEmptyStep_MakesItStepComplete()
    {
        var step = new GenericDataInputStep { WorkflowComponentId = Guid.NewGuid() };
        using var scope = host.Container.BeginLifetimeScope();

        await new GenericDataInputStepPropertiesChangedEvent { NewVerificationStatus = YesNoType.Yes, GenericValue = "42" }
            .ProcessEvent(scope, Log.Logger, 1, host.AdminId, new Workflow { WorkflowComponents = { step } }, step.WorkflowComponentId, "127.0.0.1");

        Assert.True(step.StepComplete);
    }

    [Fact]
    public void MobileMoneyController_SavesItsQueueDetails()
    {
        var controller = new MobileMoneyApprovalController { InstanceProperties = new WorkflowInstanceProperties { CompanyId = 1, WorkflowId = 7 } };
        controller.InstanceProperties.AppendAttachmentPoint(WorkflowAttachmentType.VehicleId, 7001);
        using var scope = host.Container.BeginLifetimeScope();

        var details = ((IWorkflowController)controller).SaveDetails(scope, 1, host.AdminId);

        Assert.Equal("Toyota", details.Single(d => d.Key == "Vehicle Make").StringValue);
    }

    [Fact]
    public async Task MobileMoneyController_WithoutItsItem_IsNotFinished()
    {
        using var scope = host.Container.BeginLifetimeScope();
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
