/*
 * Defines an icon enum and translates each member to a Telerik font icon. None and any value
 * outside the enum give null.
 */
using Telerik.FontIcons;

namespace Zenlaria.Lms.Api.Enumeration;

public static class ZenlariaIconClass
{
    /// <summary>
    /// Members are numbered implicitly from zero in declaration order, so inserting a member shifts
    /// the numbers of every member after it.
    /// </summary>
    public enum ZenlariaIcon
    {
        None,
        Home,
        Plus,
        Trash,
        Pencil,
        CaretUp,
        CaretDown,
        CaretLeft,
        CaretRight,
        Clock,
        Calendar,
        Save,
        Print,
        Paperclip,
        Check,
        Upload,
        Download,
        Gear,
        Wrench,
        Calculator,
        Accessibility,
        QrCode,
        Import,
        Export,
        Signature
    }

    /// <summary>
    /// The return type is nullable, so null, not a default icon, signals that no icon should be
    /// shown.
    /// </summary>
    public static FontIcon? GetTelerikIcon(ZenlariaIcon zenlariaIcon)
    {
        // Six members map to differently named Telerik icons: the four carets to their CaretAlt
        // forms, Check to CheckOutline and Calculator to CurrencyCalculator. All other members
        // share their name. A new member needs its own arm here; otherwise it falls to the discard
        // and yields null.
        FontIcon? returnIcon = zenlariaIcon switch
        {
            ZenlariaIcon.None => null,
            ZenlariaIcon.Home => FontIcon.Home,
            ZenlariaIcon.Plus => FontIcon.Plus,
            ZenlariaIcon.Trash => FontIcon.Trash,
            ZenlariaIcon.Pencil => FontIcon.Pencil,
            ZenlariaIcon.CaretUp => FontIcon.CaretAltUp,
            ZenlariaIcon.CaretDown => FontIcon.CaretAltDown,
            ZenlariaIcon.CaretLeft => FontIcon.CaretAltLeft,
            ZenlariaIcon.CaretRight => FontIcon.CaretAltRight,
            ZenlariaIcon.Clock => FontIcon.Clock,
            ZenlariaIcon.Calendar => FontIcon.Calendar,
            ZenlariaIcon.Save => FontIcon.Save,
            ZenlariaIcon.Print => FontIcon.Print,
            ZenlariaIcon.Paperclip => FontIcon.Paperclip,
            ZenlariaIcon.Check => FontIcon.CheckOutline,
            ZenlariaIcon.Upload => FontIcon.Upload,
            ZenlariaIcon.Download => FontIcon.Download,
            ZenlariaIcon.Gear => FontIcon.Gear,
            ZenlariaIcon.Wrench => FontIcon.Wrench,
            ZenlariaIcon.Calculator => FontIcon.CurrencyCalculator,
            ZenlariaIcon.Accessibility => FontIcon.Accessibility,
            ZenlariaIcon.QrCode => FontIcon.QrCode,
            ZenlariaIcon.Import => FontIcon.Import,
            ZenlariaIcon.Export => FontIcon.Export,
            ZenlariaIcon.Signature => FontIcon.Signature,
            _ => null
        };
        return returnIcon;
    }
}
