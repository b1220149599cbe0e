/*
 * Progress states of a verification; Unknown is zero and the default.
 */
namespace Zenlaria.Lms.Api.Enumeration.Intellicheck
{
	public enum VerificationState : int
	{
		Unknown = 0,
		Started = 1,
		InProgress = 2,
		Complete = 3,
		Cancelled = 4,
		Error = 5
    }
}
