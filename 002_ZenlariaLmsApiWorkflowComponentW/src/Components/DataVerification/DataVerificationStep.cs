using Serilog;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.Document;
using Zenlaria.Shared.Api.Models.Loan;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Abstractions;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

/// <summary>
/// A step that allows for data to be cross checked against data pulled from the system (instance properties) and the data entered by a user.
/// </summary>
[Serializable]
[WorkflowConfiguration("workflow_definition_component_step_data_verification",
                       "workflow_definition_component_step_data_verification_description")]
public class DataVerificationStep : WorkflowStep, IRequestData
{
    /// <summary>
    /// The resource type that should be transferred from Instance Properties to this step to be verified.
    /// </summary>
    [ConfigurableProperty("workflow_definition_component_step_data_verification_instance_properties",
                          ConfigurablePropertyDisplayType.DropDownList)]
    public string ResourceType { get; set; }

    /// <summary>
    /// full description of the required identity verification with how should the method be applied.
    /// </summary>
    [ConfigurableProperty("workflow_definition_defails_description_header",
                          ConfigurablePropertyDisplayType.TextArea)]
    public List<MultiLingualValue> Description { get; set; } = new List<MultiLingualValue>();

    /// <summary>
    /// The list of data verifications to be conducted.
    /// </summary>
    public List<IVerification> Verifications { get; set; } = new();

    /// <inheritdoc />
    public void Request(IRequestBuilder requestBuilder)
    {
        // Without instance properties there is no customer or vehicle to look up, so no data is
        // requested.
        if (InstanceProperties is null)
        {
            return;
        }

        // Only the exact values "Customer" and "Vehicle" trigger a request; any other resource
        // type requests nothing.
        if (ResourceType == "Customer")
        {
            RequestCustomerData(requestBuilder);
        }
        else if (ResourceType == "Vehicle")
        {
            RequestVehicleData(requestBuilder);
        }
    }

    private void RequestVehicleData(IRequestBuilder requestBuilder)
    {
        var vehicleId = InstanceProperties?.GetAttachmentPointId(WorkflowAttachmentType.VehicleId);

        // A workflow with no vehicle attachment skips the request, and the verifications keep
        // their current values.
        if (vehicleId is null)
        {
            return;
        }
        var args = new VehicleArgs
        {
            VehicleId = vehicleId.Value,
            CompanyId = InstanceProperties.CompanyId
        };

        requestBuilder.Request(args).Receive<Vehicle>(HandleCompleteRequest);
    }

    private void RequestCustomerData(IRequestBuilder requestBuilder)
    {
        if (InstanceProperties?.CustomerId is null)
        {
            return;
        }

        var args = new CustomerArgs
        {
            CustomerId = InstanceProperties.CustomerId,
            CompanyId = InstanceProperties.CompanyId
        };

        requestBuilder.Request(args).Receive<Customer>(HandleCompleteRequest);
    }

    /// <summary>
    /// Every verification reads its own field from the response and re-evaluates, then step status
    /// is recomputed once for all of them.
    /// </summary>
    private void HandleCompleteRequest<TResponse>(TResponse response)
    {
        foreach (var verification in this.Verifications)
        {
            var value = verification.Field.GetValue(response);
            verification.UpdateField(value);
            verification.ProcessResult();
        }

        this.ProcessVerificationsForStatus();
    }

    /// <summary>
    /// Gets verification information for a given verificiation Id.
    /// </summary>
    /// <param name="verificationId"></param>
    /// <typeparam name="TVerificationData"></typeparam>
    /// <returns></returns>
    /// <exception cref="ArgumentException"></exception>
    public VerificationInfo<TVerificationData> GetInfo<TVerificationData>(Guid verificationId)
    {
        var verification = GetVerification<TVerificationData>(verificationId);

        if (verification == null)
        {
            // A verification is found only if both the id and the data type match; a right id with
            // the wrong TVerificationData also throws.
            throw new ArgumentException($"Could not find verification handling data '{typeof(TVerificationData).Name}' with id '{verificationId}'", nameof(verificationId));
        }

        return new VerificationInfo<TVerificationData>
        {
            VerificationId = verification.VerificationId,
            Result = verification.Result,
            Data = verification.Data
        };
    }

    /// <summary>
    /// Gets a verification by Verification id.
    /// </summary>
    /// <param name="verificationId"></param>
    /// <typeparam name="TVerificationData"></typeparam>
    /// <returns></returns>
    public IVerification<TVerificationData> GetVerification<TVerificationData>(Guid verificationId)
    {
        return Verifications
            .OfType<IVerification<TVerificationData>>()
            .Where(verification => verification.VerificationId == verificationId)
            .FirstOrDefault();
    }

    /// <summary>
    /// Used to directly update Data in a verification based on Verification id.
    /// </summary>
    /// <param name="verificationId"></param>
    /// <param name="data"></param>
    /// <typeparam name="TVerificationData"></typeparam>
    /// <exception cref="ArgumentException"></exception>
    public void UpdateData<TVerificationData>(Guid verificationId, TVerificationData data)
    {
        var verification = this.GetVerification<TVerificationData>(verificationId);

        if (verification is null)
        {
            throw new ArgumentException($"Could not find verification handling data '{typeof(TVerificationData).Name}' with id '{verificationId}'", nameof(verificationId));
        }

        // The result is re-evaluated right away because UpdateData on some verifications, such as
        // manual check, does not process the result itself.
        verification.UpdateData(data);
        verification.ProcessResult();

        this.ProcessVerificationsForStatus();
    }

    /// <summary>
    /// Called when a verification changed event is fired to update the verification with new remote information.
    /// </summary>
    /// <param name="ev"></param>
    public void UpdateFromEvent<TVerificationData>(VerificationChanged<TVerificationData> ev)
    {
        var verification = GetVerification<TVerificationData>(ev.VerificationId);

        if (verification == null)
        {
            throw new ArgumentException($"Could not find verification handling data '{typeof(TVerificationData).Name}' with id '{ev.VerificationId}'", nameof(ev));
        }

        // The event carries its own result, which is applied as received without re-evaluating.
        verification.UpdateFromEvent(ev);
        this.ProcessVerificationsForStatus();
    }

    /// <summary>
    /// Updates the step status.
    /// </summary>
    public void ProcessVerificationsForStatus()
    {
        var existingStatus = StepComplete;
        // All must pass; Unknown counts as not passed, and with an empty Verifications list the
        // step is complete.
        var allPassed = Verifications.All(v => v.Result == VerificationResultType.Pass);

        this.StepComplete = allPassed;

        // The step is saved and announced only when completion actually changes, so repeated
        // evaluations do not trigger extra saves.
        if (existingStatus != StepComplete)
        {
            UpdateStep();
        }
    }
}
