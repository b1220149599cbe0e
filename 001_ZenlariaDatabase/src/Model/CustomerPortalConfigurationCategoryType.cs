/*
 * Lists portal configuration categories, each with an explicit number and Description display
 * text; None = 0 is the value an unset field of this type holds.
 */
using System.ComponentModel;

namespace Zenlaria.Database.Model
{
    public enum CustomerPortalConfigurationCategoryType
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
        Support = 4
    }
}
