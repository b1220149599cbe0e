/*
 * Three visibility levels, 1 to 3. No member is 0, so the default value is undefined.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.LoanApplication;
public enum ApplicationFieldVisibility {
	[Description("Hidden")]
	Hidden = 1,
	[Description("Optional")]
	Optional = 2,
	[Description("Required")]
	Required = 3 
}
