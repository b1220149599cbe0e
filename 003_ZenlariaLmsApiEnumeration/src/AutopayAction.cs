namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// Defines the various actions that can be taken in regards to the Autopay service.
/// </summary>
public enum AutopayAction
{
    /// <summary>
    /// Action was unknown or invalid.
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// Requesting to reschedule next Autopay payment.
    /// </summary>
    RequestToReschedule = 1,

    /// <summary>
    /// In-app notification to admin.
    /// </summary>
    NotifyAdmin = 2,

    /// <summary>
    /// Indicates a force-clear of ACH history for a particular Loan and associated Autopay.
    /// </summary>
    ForceClearAch = 3,

    /// <summary>
    /// Indicates an update to the bank information on a particular loan.
    /// </summary>
    UpdateBankInfo = 4,

    /// <summary>
    /// Enrolling an existing LMS Loan in an Autopay. Old data will be cleared. Must have associated bank account.
    /// </summary>
    EnrollAutopay = 5,

    /// <summary>
    /// Removing an existing LMS Loan from an Autopay. Old data will be cleared.
    /// </summary>
    UnenrollAutopay = 6,

    /// <summary>
    /// Customer is contacting an admin from the side menu
    /// </summary>
    ContactAdmin = 7,

    /// <summary>
    /// Create a new loan record
    /// </summary>
    CreateBankInfo = 8,
}
