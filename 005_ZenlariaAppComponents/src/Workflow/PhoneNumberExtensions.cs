using System.Globalization;
using Serilog;
using Zenlaria.App.Components.Helper;

namespace Zenlaria.Lms.Api.Utility.ExtensionMethods;

/// <summary>
/// Display form of a stored phone number, as the app's PhoneNumber parser formats it for the
/// current culture (no masking).
/// </summary>
public static class PhoneNumberExtensions
{
    public static string FormatPhoneNumber(this string number)
    {
        var phoneNumber = new PhoneNumber(number, CultureInfo.CurrentCulture, Log.Logger);
        return phoneNumber.FormattedDisplay(CultureInfo.CurrentCulture, false, false, string.Empty, Log.Logger) ?? string.Empty;
    }
}
