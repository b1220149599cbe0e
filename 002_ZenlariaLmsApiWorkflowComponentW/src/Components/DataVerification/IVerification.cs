/*
 * Contract for verifying one field: UpdateField and ProcessResult act on the verification, and the
 * generic form adds typed data set directly or from a VerificationChanged event.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

public interface IVerification
{
    Guid VerificationId { get; set; }
    VerificationField Field { get; set; }
    VerificationType Type { get; }
    VerificationResultType Result { get; }
    void UpdateField(object? value);
    void ProcessResult();
}

public interface IVerification<TVerificationData> : IVerification
{
    TVerificationData? Data { get; }
    void UpdateData(TVerificationData data);
    void UpdateFromEvent(VerificationChanged<TVerificationData> ev);
}
