/*
 * Button choices numbered by declaration order, from None 0 to Cancel 4.
 */
namespace Zenlaria.Lms.Api.Enumeration.Notification;
public enum DialogMessageButtons {
    None,
    Yes,
    No,
    Ok,
    Cancel 
}
