namespace Zenlaria.Lms.Api.Enumeration.Workflow
{
    /// <summary>
    /// Names which identifier an attachment refers to, and the values start at 0.
    /// </summary>
    public enum WorkflowAttachmentType
    {
        /// <summary>
        /// Attachment is related to an instance of a workflow
        /// </summary>
        CustomerId = 0,

        TransactionHeaderId = 1,

        LoanApplicationId = 2,

        AppointmentId = 3,

        ACVOnboardingItemId = 4,

        MobileMoneyApprovalId = 5,

        VehicleId = 6,
        Document = 7,
    }
}
