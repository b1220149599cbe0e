using System.Text.Json.Serialization;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Verify Phone Number component model.
/// </summary>
[WorkflowConfigurationAttribute("Phone Number Verification", "A step to verify Phone Number Verification standing.")]
[Serializable]
public class PhoneNumberVerificationStep : WorkflowStep
{
    /// <summary>
    /// Cell phone verification status.
    /// </summary>
    [JsonIgnore]
    private YesNoType? cellPhoneVerified;

    /// <summary>
    /// Home phone verification status.
    /// </summary>
    [JsonIgnore]
    private YesNoType? homePhoneVerified;

    /// <summary>
    /// Work phone verification status.
    /// </summary>
    [JsonIgnore]
    private YesNoType? workPhoneVerified;

    /// <summary>
    /// Get/Save to database whether or not the initial load has completed
    /// </summary>
    public bool InitialLoadComplete { get; set; }

    /// <summary>
    /// Gets a value indicating whether or not the workflow component is complete.
    /// Override this if a component's completion status needs to be dynamically calculated.
    /// </summary>
    public override WorkflowStepStatus Status
    {
        get
        {
            // Any one verified number is enough; No and null count the same.
            if (CellPhoneVerified == YesNoType.Yes ||
                HomePhoneVerified == YesNoType.Yes ||
                WorkPhoneVerified == YesNoType.Yes)
            {
                return WorkflowStepStatus.Complete;
            }

            return WorkflowStepStatus.Incomplete;
        }
    }

    /// <summary>
    /// Get/Save to database whether or not the Cell Phone has been verified
    /// </summary>
    public YesNoType? CellPhoneVerified
    {
        get => cellPhoneVerified;
        set
        {
            cellPhoneVerified = value;
            // StepComplete is kept in line with Status on each change, so the stored flag matches
            // the computed status.
            StepComplete = IsStepComplete();
            UpdateStep();
        }
    }

    /// <summary>
    /// Get/Save to database whether or not the Home Phone has been verified
    /// </summary>
    public YesNoType? HomePhoneVerified
    {
        get => homePhoneVerified;
        set
        {
            homePhoneVerified = value;
            StepComplete = IsStepComplete();
            UpdateStep();
        }
    }

    /// <summary>
    /// Get/Save to database whether or not the Work Phone has been verified
    /// </summary>
    public YesNoType? WorkPhoneVerified
    {
        get => workPhoneVerified;
        set
        {
            workPhoneVerified = value;
            StepComplete = IsStepComplete();
            UpdateStep();
        }
    }

    /// <summary>
    /// Save to database whether or not the user opted in to text messages
    /// </summary>
    public bool OptedIntoTexts { get; set; }

    /// <summary>
    /// This must use the same rule as Status so that the two never disagree.
    /// </summary>
    private bool IsStepComplete()
    {
        if (CellPhoneVerified == YesNoType.Yes ||
            HomePhoneVerified == YesNoType.Yes ||
            WorkPhoneVerified == YesNoType.Yes)
        {
            return true;
        }

        return false;
    }
}
