/*
 * Sources for custom field data numbered 0 to 4; None is 0 and has no Description.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

public enum CustomFieldDataSource
{
    None = 0,
    
    [Description("Custom")]
    Custom = 1,
    
    [Description("Option Category")]
    OptionCategory = 2,
    
    [Description("Store")]
    Store = 3,
    
    [Description("User")]
    User = 4
}
