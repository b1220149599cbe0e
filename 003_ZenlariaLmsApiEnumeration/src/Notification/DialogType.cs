/*
 * Dialog kinds 1 to 4; the default value 0 matches no member.
 */
namespace Zenlaria.Lms.Api.Enumeration.Notification;
public enum DialogType
{
	Information = 1,
	Error = 2,
	Warning = 3,
	Question = 4
}
