/*
 * Mobile money approval panel that labels the finish button "Approve" and keeps the primary theme
 * colour.
 */
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

namespace Zenlaria.App.Components.Workflow.Components.Controllers
{
    public class MobileMoneyApprovalControllerUI : ControllerUI<MobileMoneyApprovalController>
    {
        /// <summary>
        /// A fixed label, so unlike the base text it does not go through the localizer.
        /// </summary>
        protected override string FinishText
        {
            get
            {
                return "Approve";
            }
        }

        protected override string FinishButtonThemeColor
        {
            get
            {
                return "primary";
            }
        }
    }
}
