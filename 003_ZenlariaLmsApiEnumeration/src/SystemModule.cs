namespace Zenlaria.Lms.Api.Enumeration;

/// <summary>
/// The module of the system a list of custom fields is asked for.
/// </summary>
public enum SystemModule : uint
{
    CustomerView = 1
}
