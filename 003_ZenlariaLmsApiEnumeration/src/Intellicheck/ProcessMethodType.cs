/*
 * Kinds of call made in an identity check, numbered 1 to 5.
 */
namespace Zenlaria.Lms.Api.Enumeration.Intellicheck
{
	public enum ProcessMethodType : int
	{
        Authentication = 1,
        SendData = 2,
        Sms = 3,
		GetResults = 4,
		EventLogs = 5
	}
}
