using System.Text.Json.Serialization;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

/// <summary>
/// Spousal consent step: whether the customer is married and, if so, the spouse's name and
/// address (written from SpousalConsentStepUI and WorkflowStepSpousalConsent).
/// </summary>
[WorkflowConfigurationAttribute("Spousal Consent", "A step to record whether the customer is married and the spouse's details.")]
[Serializable]
public class SpousalConsentStep : WorkflowStep
{
    [JsonIgnore]
    private bool? isCustomerMarried;

    /// <summary>
    /// Complete once the marital status is answered; a married customer's spouse must also have
    /// been saved to the customer record.
    /// </summary>
    public override WorkflowStepStatus Status => IsStepComplete() ? WorkflowStepStatus.Complete : WorkflowStepStatus.Incomplete;

    public bool? IsCustomerMarried
    {
        get => isCustomerMarried;
        set
        {
            isCustomerMarried = value;
            StepComplete = IsStepComplete();
        }
    }

    public bool? SpouseSharesAddress { get; set; }

    public string SpouseFirstName { get; set; } = string.Empty;

    public string SpouseLastName { get; set; } = string.Empty;

    public string SpouseAddress { get; set; } = string.Empty;

    public string SpouseCity { get; set; } = string.Empty;

    /// <summary>
    /// State id from the states lookup.
    /// </summary>
    public uint SpouseState { get; set; }

    public string SpouseZipCode { get; set; } = string.Empty;

    [JsonIgnore]
    private DateTime? spousalRecordSavedUTC;

    /// <summary>
    /// When the spouse details were last saved; null until then. The UI stamps it last on each save,
    /// so setting it is what sends the step's change (UpdateStep raises SaveComponent).
    /// </summary>
    public DateTime? SpousalRecordSavedUTC
    {
        get => spousalRecordSavedUTC;
        set
        {
            spousalRecordSavedUTC = value;
            StepComplete = IsStepComplete();
            UpdateStep();
        }
    }

    private bool IsStepComplete()
    {
        return IsCustomerMarried == false || (IsCustomerMarried == true && SpousalRecordSavedUTC != null);
    }

    /// <summary>
    /// Writes the spouse to the customer record as the current one, deactivating earlier spouses.
    /// </summary>
    public void SaveSpouseToCustomer()
    {
        if (DataAccessor == null || InstanceProperties?.WorkflowId == null)
        {
            return;
        }

        DataAccessor.SetCustomerSpousesInactive(InstanceProperties.CustomerId);
        DataAccessor.AddCustomerSpouseRecord(InstanceProperties.CompanyId, InstanceProperties.UserId, InstanceProperties.CustomerId,
            InstanceProperties.WorkflowId.Value, SpouseFirstName, SpouseLastName, SpouseAddress, SpouseCity, SpouseState, SpouseZipCode);
        SpousalRecordSavedUTC = DateTime.UtcNow;
    }
}
