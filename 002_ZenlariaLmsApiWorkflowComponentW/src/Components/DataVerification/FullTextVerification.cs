using System.Text.Json.Serialization;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

/// <summary>
/// A verification that checks that the entered input matches the field value (ignoring case).
/// </summary>
public class FullTextVerification : IVerification<FullTextVerificationData>
{
    /// <summary>
    /// The verification data for the full text match verification, including the input that is expected to be the exact value.
    /// </summary>
    public FullTextVerificationData Data { get; set; } = new FullTextVerificationData { Input = string.Empty };

    /// <inheritdoc />
    [JsonIgnore]
    public VerificationType Type => VerificationType.FullTextMatch;

    /// <summary>
    /// The field value that we are comparing to input for verification
    /// </summary>
    public object FieldValue { get; set; }

    /// <inheritdoc />
    public Guid VerificationId { get; set; }

    /// <inheritdoc />
    public VerificationField Field { get; set; }

    /// <inheritdoc />
    public VerificationResultType Result { get; set; }

    /// <inheritdoc />
    public void UpdateField(object value)
    {
        FieldValue = value;
        ProcessResult();
    }

    /// <inheritdoc />
    public void UpdateData(FullTextVerificationData data)
    {
        Data = data;
        ProcessResult();
    }

    /// <inheritdoc />
    public void UpdateFromEvent(VerificationChanged<FullTextVerificationData> ev)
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
        _ = this.Result;

        // Empty input is Unknown rather than Fail, so an untouched field does not count as a
        // mismatch.
        if (string.IsNullOrEmpty(Data.Input))
        {
            Result = VerificationResultType.Unknown;
            return;
        }

        // Any field type is compared through its ToString value; for example a stored 42 matches
        // input "42".
        var fieldSource = FieldValue?.ToString();

        // A missing system value cannot be compared, so the result is Unknown.
        if (string.IsNullOrEmpty(fieldSource))
        {
            Result = VerificationResultType.Unknown;
            return;
        }

        // Only letter case is ignored; for example "Main St" matches "MAIN ST", but surrounding
        // whitespace still causes Fail.
        if (String.Equals(fieldSource, Data.Input, StringComparison.OrdinalIgnoreCase))
        {
            Result = VerificationResultType.Pass;

            return;
        }

        Result = VerificationResultType.Fail;
    }
}
