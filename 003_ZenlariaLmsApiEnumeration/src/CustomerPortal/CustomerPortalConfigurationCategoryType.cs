/*
 * Groups that portal settings fall into, each with display text; None, described as Default Value,
 * is zero.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.CustomerPortal
{
    public enum CustomerPortalConfigurationCategoryType : int
	{
        [Description("Default Value")]
        None = 0,
        [Description("Branding")]
        Branding = 1,
        [Description("Messaging")]
        Messaging = 2,
        [Description("Features")]
        Features = 3,
        [Description("Support")]
        Support = 4,
	}
}
