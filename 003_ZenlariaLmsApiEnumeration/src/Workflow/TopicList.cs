/*
 * Topics numbered from Generic at 1 to YesNo at 6; the last three carry no Description attribute.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Workflow
{
    public enum TopicList
    {
        [Description("workflow_steps_generic_topic")]
        Generic = 1,

        [Description("Customer")]
        Customer,

        [Description("workflow_steps_option_item")]
        OptionItem,
        CustomFields,
        Workflow,
        YesNo
    }
}
