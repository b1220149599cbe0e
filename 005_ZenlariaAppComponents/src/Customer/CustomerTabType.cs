namespace Zenlaria.App.Components.Customer;

/// <summary>
/// Enum representing the possible types of customer tabs.
/// </summary>
public enum CustomerTabType
{
    /// <summary>
    /// Loans tab.
    /// </summary>
    Loans,

    /// <summary>
    /// Workflow tab.
    /// </summary>
    Workflow,

    /// <summary>
    /// Activity tab.
    /// </summary>
    Activity,

    /// <summary>
    /// Documents tab.
    /// </summary>
    Documents,

    /// <summary>
    /// History tab.
    /// </summary>
    History,

    /// <summary>
    /// References tab.
    /// </summary>
    References,

    /// <summary>
    /// Call Log tab.
    /// </summary>
    CallLog,

    /// <summary>
    /// Payment Plans tab.
    /// </summary>
    PaymentPlans,

    /// <summary>
    /// Appointments tab.
    /// </summary>
    Apppointments,

    /// <summary>
    /// Correspondence tab.
    /// </summary>
    Correspondence,

    /// <summary>
    /// Notes tab.
    /// </summary>
    Notes,

    /// <summary>
    /// Referrals tab.
    /// </summary>
    Referrals,

    /// <summary>
    /// Bankruptcy tab.
    /// </summary>
    Bankruptcy
}
