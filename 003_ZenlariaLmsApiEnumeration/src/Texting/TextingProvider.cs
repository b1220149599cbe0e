/*
 * Texting provider choices, each carrying its display name in a Description attribute.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Texting
{
    public enum TextingProvider
    {
        [Description("None")]
        None = 0,
        [Description("SBT")]
        Sbt = 1,
        [Description("OmniaText")]
        OmniaText = 2
    }
}
