namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// SysFundObjType
/// </summary>
public enum SysFundObjType : int
{
    /// <summary>
    /// None
    /// </summary>
    None = -1,
    /// <summary>
    /// Any
    /// </summary>
    Any = 0,
    /// <summary>
    /// Advance
    /// </summary>
    Advance = 1,
    /// <summary>
    /// CheckCashing
    /// </summary>
    CheckCashing = 2,
    /// <summary>
    /// TitleLoan
    /// </summary>
    TitleLoan = 3,
    /// <summary>
    /// PettyCash
    /// </summary>
    PettyCash = 4,
    /// <summary>
    /// Referral
    /// </summary>
    Referral = 5,
    /// <summary>
    /// Loan
    /// </summary>
    Loan = 6,
    /// <summary>
    /// Refund
    /// </summary>
    Refund = 7
}
