using Zenlaria.Lms.Api.Enumeration.Workflow;
using Newtonsoft.Json;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

/// <summary>
/// Verification data for an option picker verification.
/// </summary>
public class OptionPickerVerficiationData
{
    /// <summary>
    /// The text that is displayed for this option.
    /// </summary>
    public string DisplayText { get; set; }

    /// <summary>
    /// The value of this option.
    /// </summary>
    public int SelectionValue { get; set; }
}

/// <summary>
/// A verification that takes an option from options and ensures that the value stored (or checked) is not equal to wrong.
/// </summary>
public class OptionPickerVerification : IVerification<OptionPickerVerficiationData>
{
    /// <inheritdoc />
    [JsonIgnore]
    public VerificationType Type => VerificationType.OptionPicker;

    /// <summary>
    /// The field to be tested against the data in the OptionPickerVerficiationData.SelectionValue
    /// </summary>
    public object FieldValue { get; set; }

    /// <summary>
    /// The type of the enum we are currently working with.
    /// </summary>
    public Type FieldValueEnumType { get; set; }

    /// <summary>
    /// The data for the option picker, we will use this to evaluate the FieldValue against
    /// </summary>
    public OptionPickerVerficiationData Data { get; set; } = new OptionPickerVerficiationData { DisplayText = "Unknown", SelectionValue = 0 };

    /// <inheritdoc />
    public Guid VerificationId { get; set; }

    /// <inheritdoc />
    public VerificationField Field { get; set; }

    /// <inheritdoc />
    public VerificationResultType Result { get; set; }

    /// <summary>
    /// available options for choosing to test.
    /// </summary>
    public IEnumerable<OptionPickerVerficiationData> GetAvailableOptions()
    {
        // Before any field value arrives there are no options to offer.
        if (this.FieldValueEnumType is null)
        {
            return Enumerable.Empty<OptionPickerVerficiationData>();
        }

        // Each enum member becomes an option holding its name and its integer value.
        return Enum.GetValues(this.FieldValueEnumType).Cast<object>().Select(value => new OptionPickerVerficiationData
        {
            DisplayText = value.ToString(),
            SelectionValue = Convert.ToInt32(value)
        });
    }

    /// <inheritdoc />
    public void UpdateData(OptionPickerVerficiationData data)
    {
        Data = data;
    }

    /// <inheritdoc />
    public void UpdateField(object value)
    {
        var enumType = value?.GetType();

        // A null value is accepted and clears both the field value and its enum type.
        if (enumType is not null && !enumType.IsEnum)
        {
            throw new InvalidOperationException($"Only enum types are currently supported. Attempted to use: '{enumType}'");
        }

        // An enum is stored as its integer value, so it can be compared with SelectionValue;
        // unboxing to int throws for enums with other underlying types.
        FieldValue = value is null ? null : (int)value;
        FieldValueEnumType = enumType;
    }

    /// <inheritdoc />
    public void UpdateFromEvent(VerificationChanged<OptionPickerVerficiationData> ev)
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
        try
        {
            if (FieldValue is null)
            {
                Result = VerificationResultType.Unknown;

                return;
            }

            // The stored value is compared as an integer against the chosen option; for example an
            // enum member with value 2 passes only when SelectionValue is 2.
            var val = Convert.ToInt32(FieldValue);

            if (val == Data.SelectionValue)
            {
                Result = VerificationResultType.Pass;
            }
            else
            {
                Result = VerificationResultType.Fail;
            }
        }
        catch(Exception e)
        {
            // Any conversion failure is logged and turned into Unknown rather than raised, so one
            // bad verification does not interrupt processing of the step.
            Serilog.Log.Logger.Error(e, "Faild while processing option picker verificaiton result");
            Result = VerificationResultType.Unknown;
        }
    }
}
