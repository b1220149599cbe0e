/*
 * Activity topics; each member except None carries Description attribute text.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration;
 
public enum ActivityTopic
{
    None,

    [Description("workflow_action_appointment")]
    Appointment,

    [Description("workflow_common_title")]
    Workflow,
}
