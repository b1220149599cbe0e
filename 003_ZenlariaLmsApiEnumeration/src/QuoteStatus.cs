using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// Quote Status
/// </summary>
public enum QuoteStatus : short
{
    /// <summary>
    /// Created
    /// </summary>
    [Description("quote_created")]
    Created = 1,

    /// <summary>
    /// Cancelled
    /// </summary>
    [Description("quote_cancelled")]
    Cancelled = 4,

    /// <summary>
    /// Declined
    /// </summary>
    [Description("quote_declined")]
    Declined = 5,

    /// <summary>
    /// LoanCreated
    /// </summary>
    [Description("quote_loan_created")]
    LoanCreated = 6
}
