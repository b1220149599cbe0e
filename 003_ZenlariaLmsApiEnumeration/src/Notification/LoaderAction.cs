/*
 * Show is 1 and Hide is 2; the default value 0 is neither.
 */
namespace Zenlaria.Lms.Api.Enumeration.Notification;
public enum LoaderAction
{
	Show = 1,
	Hide = 2
}
