/*
 * Custom field value kinds, numbered explicitly from 1 to 8.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;

public enum CustomFieldType
{
    [Description("Text")]
    Text = 1,

    [Description("Date")]
    Date = 2,

    [Description("Amount")]
    Amount = 3,

    [Description("Dropdown")]
    Dropdown = 4,
    
    [Description("List")]
    List = 5,
    
    [Description("Lookup")]
    Lookup = 6,
    /// <summary>
    /// CheckBox and ObjectList carry no Description, unlike the members above.
    /// </summary>
    CheckBox = 7,
    ObjectList = 8
}
