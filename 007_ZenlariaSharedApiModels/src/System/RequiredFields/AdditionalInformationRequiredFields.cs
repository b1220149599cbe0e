/*
 * Holds two required flags for additional information; both start false.
 */
namespace Zenlaria.Shared.Api.Models.System.RequiredFields
{
	public class AdditionalInformationRequiredFields
	{
		public bool IsCommentRequired { get; set; }
		public bool IsInformationTypeRequired { get; set; }
	}
}
