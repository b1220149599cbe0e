/*
 * Response pairing an optional application context with a LoaderAction value in ShowHide.
 */
using Zenlaria.Lms.Api.Enumeration.Notification;

namespace Zenlaria.Shared.Api.Models.Actions
{
	public class NewApplicationResponse
	{
		public NewApplicationContext? ResponseApplicationContext { get; set; }
		public LoaderAction ShowHide { get; set; }
	}
}
