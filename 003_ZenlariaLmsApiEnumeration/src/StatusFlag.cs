namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// Status_flag used in SrdCustomer and it's cursors e.g. sp_rsp_customer_lending_status_by_id
/// </summary>
public enum StatusFlag : short
{
    /// <summary>
    /// None - for programmatic purposes
    /// </summary>
    None = -1,

    /// <summary>
    /// Inactive
    /// </summary>
    Inactive = 0,

    /// <summary>
    /// Active
    /// </summary>
    Active = 1,

    /// <summary>
    /// LostStolen
    /// </summary>
    LostStolen = 2,

    /// <summary>
    /// Reporting
    /// </summary>
    Reporting = 3
}
