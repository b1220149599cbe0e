using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Property (vehicle/property record) verification step, as the app's
/// WorkflowStepProvider.UpdatePropertyVerificationStep sends it. It carries no
/// WorkflowConfigurationAttribute: no screen offers it, so definitions cannot pick it.
/// </summary>
[Serializable]
public class PropertyVerificationStep : WorkflowStep
{
    /// <summary>
    /// Complete once the properties are verified.
    /// </summary>
    public override WorkflowStepStatus Status => PropertiesVerified == YesNoType.Yes ? WorkflowStepStatus.Complete : WorkflowStepStatus.Incomplete;

    public YesNoType? PropertiesVerified { get; set; }

    /// <summary>
    /// True when the verification was given after the properties were last updated.
    /// </summary>
    public bool IsVerifiedAfterPropertiesUpdated { get; set; }
}
