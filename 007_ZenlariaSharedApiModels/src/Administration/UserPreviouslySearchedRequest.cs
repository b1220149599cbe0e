/*
 * Request carrying only a nullable array of user ids.
 */
namespace Zenlaria.Shared.Api.Models.Administration;

public class UserPreviouslySearchedRequest
{
	public uint[]? UserIds { get; set; }

}
