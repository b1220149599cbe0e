using Zenlaria.Lms.Api.Enumeration.Customer;

namespace Zenlaria.Lms.Api.Utility.ExtensionMethods;

/// <summary>
/// Display form of a national identification number (SSN, SIN, EIN or another id).
/// </summary>
public static class NINExtensions
{
    /// <summary>
    /// Groups the digits the way the number type is written (SSN 123-45-6789, SIN 123-456-789,
    /// EIN 12-3456789); any other type, or a number of another length, is shown as stored. Unless
    /// showFull is set, every digit but the last four is masked with '*'.
    /// </summary>
    public static string FormatNIN(this string nin, NINType ninType, bool showFull)
    {
        string digits = new string((nin ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());

        if (!showFull)
        {
            digits = new string('*', Math.Max(0, digits.Length - 4)) + digits.Substring(Math.Max(0, digits.Length - 4));
        }

        return ninType switch
        {
            NINType.SSN when digits.Length == 9 => $"{digits[..3]}-{digits[3..5]}-{digits[5..]}",
            NINType.SIN when digits.Length == 9 => $"{digits[..3]}-{digits[3..6]}-{digits[6..]}",
            NINType.EIN when digits.Length == 9 => $"{digits[..2]}-{digits[2..]}",
            _ => digits
        };
    }
}

/// <summary>
/// Masking of numbers shown on screen.
/// </summary>
public static class MaskExtensions
{
    /// <summary>
    /// Replaces every character but the last visibleCount with '*', e.g. "123456789" with 4 gives
    /// "*****6789"; a null value gives an empty string.
    /// </summary>
    public static string MaskString(this string value, int visibleCount)
    {
        value ??= string.Empty;
        int masked = Math.Max(0, value.Length - visibleCount);
        return new string('*', masked) + value.Substring(masked);
    }
}
