using System.Text.Json.Serialization;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Records whether staff reached the customer and by which contact method (written from
/// VerifyCustomerContactStepUI).
/// </summary>
[WorkflowConfigurationAttribute("Verify Customer Contact", "A step to record whether the customer was contacted and how.")]
[Serializable]
public class VerifyCustomerContactStep : WorkflowStep
{
    [JsonIgnore]
    private bool? didCommunicate;

    [JsonIgnore]
    private CustomerContactMethod? communicationMethod;

    /// <summary>
    /// Complete once the contact is confirmed and its method chosen.
    /// </summary>
    public override WorkflowStepStatus Status => IsStepComplete() ? WorkflowStepStatus.Complete : WorkflowStepStatus.Incomplete;

    /// <summary>
    /// Null until answered.
    /// </summary>
    public bool? DidCommunicate
    {
        get => didCommunicate;
        set
        {
            didCommunicate = value;
            StepComplete = IsStepComplete();
            UpdateStep();
        }
    }

    public CustomerContactMethod? CommunicationMethod
    {
        get => communicationMethod;
        set
        {
            communicationMethod = value;
            StepComplete = IsStepComplete();
            UpdateStep();
        }
    }

    private bool IsStepComplete()
    {
        return DidCommunicate == true && CommunicationMethod != null;
    }
}
