namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// Type of loan.
/// </summary>
public enum LoanType
{
    /// <summary>
    /// Loan Type Advance e.g. Payday Check
    /// </summary>
    Advance = 1,

    /// <summary>
    /// Loan Type Check Cashing
    /// </summary>
    CheckCashing,

    /// <summary>
    /// Loan Type Title Loan
    /// </summary>
    Title
}
