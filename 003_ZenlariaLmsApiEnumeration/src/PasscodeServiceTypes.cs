namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// PasscodeServiceTypes
/// </summary>
[Flags]
public enum PasscodeServiceTypes
{
    /// <summary>
    /// SameDayACH
    /// </summary>
    SameDayACH = 1,

    /// <summary>
    /// NextDayACH
    /// </summary>
    NextDayACH = 2,

    /// <summary>
    /// BankWire
    /// </summary>
    BankWire = 4,

    /// <summary>
    /// Debit
    /// </summary>
    Debit = 8
}
