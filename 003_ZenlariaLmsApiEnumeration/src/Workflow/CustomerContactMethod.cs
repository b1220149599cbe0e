/*
 * Ways of contacting a customer in a workflow step, numbered 1 to 4, each tagged with a
 * Description key string; the default value 0 matches no member.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Workflow
{
    public enum CustomerContactMethod
    {
        [Description("workflow_steps_customercontact_verificationmethod_call")]
        Call = 1,
        [Description("workflow_steps_customercontact_verificationmethod_text")]
        Text = 2,
        [Description("workflow_steps_customercontact_verificationmethod_email")]
        Email = 3,
        [Description("workflow_steps_customercontact_verificationmethod_chat")]
        Chat = 4,
    }
}
