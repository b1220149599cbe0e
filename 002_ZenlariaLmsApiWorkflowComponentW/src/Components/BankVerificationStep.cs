using System;

using Newtonsoft.Json;

using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Represents a step in the bank verification process, including all possible methods of verifying/uploading verification data.
/// </summary>
[WorkflowConfiguration("workflow_steps_bank_verification", "A step that allows for verification of bank information.")]
[Serializable]
public class BankVerificationStep : WorkflowStep, IRequestData
{
    /// <summary>
    /// Gets or sets whether or not the IBV provider has been configured.
    /// </summary>
    public bool IBVConfigured { get; set; }

    /// <summary>
    /// Gets or sets whether or not a bank call will be performed.
    /// </summary>
    [JsonIgnore]
    private bool bankCall = false;

    /// <summary>
    /// Gets or sets whether or not a bank call will be performed.
    /// </summary>
    public bool BankCall
    {
        get => bankCall;
        set
        {
            // UpdateStep runs only on a real change, so assigning the same value again does not
            // trigger a step update. The same pattern repeats in the setters below.
            if (bankCall != value)
            {
                bankCall = value;
                UpdateStep();
            }
        }
    }

    /// <summary>
    /// Gets or sets whether or not IBV will be performed.
    /// </summary>
    [JsonIgnore]
    private bool ibv = false;

    /// <summary>
    /// Gets or sets whether or not IBV will be performed.
    /// </summary>
    public bool IBV
    {
        get => ibv;
        set
        {
            if (ibv != value)
            {
                ibv = value;
                UpdateStep();
            }
        }
    }

    /// <summary>
    /// Gets or sets whether or not documents will be uploaded.
    /// </summary>
    [JsonIgnore]
    private bool docUpload = false;

    /// <summary>
    /// Gets or sets whether or not documents will be uploaded.
    /// </summary>
    public bool DocUpload
    {
        get => docUpload;
        set
        {
            if (docUpload != value)
            {
                docUpload = value;
                UpdateStep();
            }
        }
    }

    /// <summary>
    /// Gets or sets whether or not documents have been uploaded.
    /// </summary>
    [JsonIgnore]
    private bool documentUploaded = false;

    /// <summary>
    /// Gets or sets whether or not documents have been uploaded.
    /// </summary>
    public bool DocumentUploaded
    {
        get => documentUploaded;
        set
        {
            if (documentUploaded != value)
            {
                documentUploaded = value;
                UpdateStep();
            }
        }
    }

    /// <summary>
    /// Gets or sets whether or not the documents have been verified.
    /// </summary>
    [JsonIgnore]
    private YesNoType? documentVerified = null;

    /// <summary>
    /// Gets or sets whether or not the documents have been verified.
    /// </summary>
    public YesNoType? DocumentVerified
    {
        get => documentVerified;
        set
        {
            if (documentVerified != value)
            {
                documentVerified = value;
                UpdateStep();
            }
        }
    }

    /// <summary>
    /// Gets the current status of the workflow step.
    /// </summary>
    public override WorkflowStepStatus Status
    {
        get
        {
            // The pattern reads as Yes, or NA together with at least one method chosen, because
            // "and" binds tighter than "or" in a pattern. For example, Yes with no methods is
            // complete, while NA with no methods is not. A null or No value is always incomplete.
            if (DocumentVerified is YesNoType.Yes
                    or YesNoType.NA && (bankCall || DocUpload || IBV))
            {
                return WorkflowStepStatus.Complete;
            }

            return WorkflowStepStatus.Incomplete;
        }
    }
    /// <summary>
    /// Adds the bank verification provider context provider to the specified request.
    /// </summary>
    /// <remarks>Call this method to attach the required bank verification request to a request
    /// object. The method uses the specified request builder to configure context providers and handlers for receiving
    /// verification responses.</remarks>
    /// <param name="requestBuilder">The request to which the bank verification context provider will be added. Cannot be null.</param>
    public void Request(IRequestBuilder requestBuilder)
    {
        // A missing instance falls back to company and customer zero, so the request is still sent
        // rather than skipped.
        requestBuilder.Request(new CustomerRequestedDocumentArgs
        {
            CompanyId = InstanceProperties?.CompanyId ?? 0,
            CustomerId = InstanceProperties?.CustomerId ?? 0,
            DocumentType = ExternalDocumentType.Bank_Verification
        })
        .Receive<BankVerificationProviderResponse>(response =>
        {
            if (response is null)
            {
                return;
            }
            // Assigning IBV through its setter already calls UpdateStep when the value changes.
            // The explicit call below also covers a change to IBVConfigured alone, which has no
            // setter logic.
            IBVConfigured = response.IBVConfigured;
            IBV = response.IBV;
            UpdateStep();
        });
    }
}
