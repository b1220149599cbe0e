using Newtonsoft.Json;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Abstractions;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// OFAC verification component model.
/// </summary>
[WorkflowConfigurationAttribute("OFAC Verification", "A step to verify OFAC standing.")]
[Serializable]
public class OFACVerificationStep : WorkflowStep, IRequestData
{
    /// <inheritdoc />
    public override WorkflowStepStatus Status
    {
        get
        {
            var status = WorkflowStepStatus.Incomplete;
            // The step is complete when the result was "False" (nothing found), when staff marked
            // it Yes by hand, or when the user is whitelisted. "True" and "Manual" need one of the
            // last two.
            if (OfacVerification.Equals("False") ||
                OfacManualVerification == YesNoType.Yes ||
                IsWhitelisted)
            {
                status = WorkflowStepStatus.Complete;
            }

            return status;
        }
    }

    /// <summary>
    /// Manual verification status. If OFAC == false, this won't be considered.
    /// </summary>
    [JsonIgnore]
    private YesNoType ofacManualVerification;

    /// <summary>
    /// Manual verification status. If OFAC == false, this won't be considered.
    /// </summary>
    public YesNoType OfacManualVerification
    {
        get => ofacManualVerification;
        set
        {
            // Every set triggers UpdateStep, including the sets made while loading the result.
            ofacManualVerification = value;
            UpdateStep();
        }
    }

    /// <summary>
    /// Backing field for whether the user is in the WhiteList.
    /// </summary>
    [JsonIgnore]
    private bool isWhitelisted;

    /// <summary>
    /// User is in the WhiteList.
    /// </summary>
    public bool IsWhitelisted
    {
        get => isWhitelisted;
        set
        {
            isWhitelisted = value;
            UpdateStep();
        }
    }

    /// <summary>
    /// Get/Save to database whether or not the OFAC check has completed on workflow request
    /// </summary>
    public bool InitialLoadComplete { get; set; }

    /// <summary>
    /// Called when initially loading the component.
    /// </summary>
    /// <param name="requestBuilder">requestBuilder object.</param>
    public void Request(IRequestBuilder requestBuilder)
    {
        // Once a result has been stored, it is never requested again for this step.
        if (InitialLoadComplete)
        {
            return;
        }

        requestBuilder.Request(new ApplicationCustomerArgs
                               {
                                   CompanyId = InstanceProperties?.CompanyId,
                                   ApplicationId = InstanceProperties?.ApplicationId,
                                   CustomerId = InstanceProperties?.CustomerId
                               })
                      .Receive<DecisionOFACResult>(response =>
                                                   {
                                                       // This is checked again inside the callback, because
                                                       // more than one response may arrive before the flag
                                                       // is set.
                                                       if (InitialLoadComplete)
                                                       {
                                                           return;
                                                       }

                                                       InitialLoadComplete = true;
                                                       if (response == null ||
                                                           response.OFACVerificationStatus == null)
                                                       {
                                                           // No status means no result, so the step waits for
                                                           // staff with the answer set to No.
                                                           OfacVerification = "Manual";
                                                           OfacManualVerification = YesNoType.No;
                                                       }
                                                       else
                                                       {
                                                           OfacVerification = response.OFACVerificationStatus.Value
                                                                                  ? "True"
                                                                                  : "False";
                                                           // A clear result ("False") sets the manual answer to
                                                           // Yes; a flagged one sets it to No so staff must
                                                           // confirm.
                                                           OfacManualVerification = OfacVerification.Equals("True")
                                                                                        ? YesNoType.No
                                                                                        : YesNoType.Yes;
                                                       }

                                                       UpdateStep();
                                                   });
    }

    /// <summary>
    /// Get/Save the PropertyString.
    /// True = OFAC found a problem that needs to be verified.
    /// False = OFAC Verification complete.
    /// Manual = No OFAC result was received; the step needs to be verified manually.
    /// </summary>
    public string? OfacVerification { get; set; } = "Manual";
}
