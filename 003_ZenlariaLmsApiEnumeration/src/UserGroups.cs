namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// The names of LMS User Group constants.
/// </summary>
public static class UserGroups
{
    /// <summary>
    /// The name of User Group constant used to control whether a user can modify or add items to a Customer's FraudAlert memo field.
    /// </summary>
    public const string CustomerReadOnly = "cust_read_only";

    /// <summary>
    /// The name of User Group constant used to control whether a user can modify the SSN of a Customer.
    /// </summary>
    public const string EditCustomerSsn = "cust_edit_ssn";
}
