/*
 * Notification levels 0 to 5; Default is 0, so unset values read as Default.
 */
namespace Zenlaria.Lms.Api.Enumeration.Notification;
public enum NotificationType
{
	Default = 0,
	Error = 1,
	Information = 2,
	Warning = 3,
	Success = 4,
	Progress = 5
}
