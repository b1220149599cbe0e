/*
 * V2 visibility starting with Hidden at 1; unlike the older enum, 0 has no member.
 */
using System.ComponentModel;

namespace Zenlaria.Shared.Api.Models.Application.V2.Enumeration
{
	public enum ApplicationFieldVisibility
	{
		[Description("Hidden")]
		Hidden = 1,

		[Description("Optional")]
		Optional = 2,

		[Description("Required")]
		Required = 3
	}
}
