using System;

using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Represents a workflow step for the call information step.
/// </summary>
[WorkflowConfiguration("workflow_definition_component_step_callinformationstepname",
    "workflow_definition_component_step_callinformationstepdescription")]
[Serializable]
public class CallInformationStep : WorkflowStep
{
    /// <summary>
    /// The ContactType who was spoken to.
    /// </summary>
    private string? spokeTo;

    /// <summary>
    /// The name of the person spoken to, if not the Borrower.
    /// </summary>
    private string? borrowerName;

    /// <summary>
    /// The phone number called
    /// </summary>
    private string? phoneNumberCalled;

    /// <summary>
    /// The call result
    /// </summary>
    private string? callResult;

    /// <summary>
    /// Gets or sets the loanSelected 
    /// </summary>
    public Guid? LoanSelectedGuid { get; set; }

    /// <summary>
    /// Gets or sets the ContactType who was spoken to.
    /// </summary>
    public string? ContactType
    {
        get => spokeTo;
        set
        {
            spokeTo = (value);
            PropertiesUpdated();
        }
    }

    /// <summary>
    /// Gets or sets the name of the person spoken to, if not the Borrower.
    /// </summary>
    public string? ContactName
    {
        get => borrowerName;
        set
        {
            borrowerName = (value);
            PropertiesUpdated();
        }
    }

    /// <summary>
    /// Gets the or sets the phone number called
    /// </summary>
    public string? PhoneNumberCalled
    {
        get => phoneNumberCalled;
        set
        {
            phoneNumberCalled = (value);
            PropertiesUpdated();
        }
    }

    /// <summary>
    /// Gets or sets the call result
    /// </summary>
    public string? CallResult
    {
        get => callResult;
        set
        {
            callResult = (value);
            PropertiesUpdated();
        }
    }

    /// <summary>
    /// Updates the step completion after the call information properties change.
    /// </summary>
    public void PropertiesUpdated()
    {
        // The step is complete once contact type, phone number and call result are all non-null.
        // ContactName is optional, and an empty string counts as provided.
        StepComplete = ContactType != null
                       && PhoneNumberCalled != null
                       && CallResult != null;

        UpdateStep();
    }
}
