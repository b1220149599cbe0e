using System.Text.Json.Serialization;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

/// <summary>
/// An Identity verification step where the user needs to fill in some kind of input from the customer and select if it matches what we have on file.
/// </summary>
public class ManualCheckVerification : IVerification<ManualVerificationData>
{
    /// <summary>
    /// The verification data holding the user's match selection.
    /// </summary>
    public ManualVerificationData Data { get; set; } = new ManualVerificationData { IsMatchChecked = false, IsNotMatchChecked = false };

    /// <inheritdoc />
    [JsonIgnore]
    public VerificationType Type => VerificationType.ManualCheck;

    /// <summary>
    /// Our System value for this verification
    /// </summary>
    [JsonIgnore]
    public string FieldValue { get; set; }

    /// <inheritdoc />
    public Guid VerificationId { get; set; }

    /// <inheritdoc />
    public VerificationField Field { get; set; }

    /// <inheritdoc />
    public VerificationResultType Result { get; set; }

    /// <inheritdoc />
    public void UpdateData(ManualVerificationData data)
    {
        // Data changes do not re-evaluate the result; callers must call ProcessResult afterwards.
        Data = data;
    }

    /// <inheritdoc />
    public void UpdateField(object value)
    {
        // A null field value is stored as an empty string, so FieldValue is never null after an
        // update.
        FieldValue = value?.ToString() ?? String.Empty;
    }

    /// <inheritdoc />
    public void UpdateFromEvent(VerificationChanged<ManualVerificationData> ev)
    {
        if (VerificationId != ev.VerificationId)
        {
            throw new ArgumentException("VerificationId does not match");
        }

        this.Data = ev.Data;
        this.Result = ev.Result;
    }

    /// <inheritdoc />
    public void ProcessResult()
    {
        // Match takes priority: if both boxes are checked, the result is Pass.
        if (Data.IsMatchChecked)
        {
            Result = VerificationResultType.Pass;
        }
        else if (Data.IsNotMatchChecked)
        {
            Result = VerificationResultType.Fail;
        }
        else
        {
            Result = VerificationResultType.Unknown;
        }
    }
}
