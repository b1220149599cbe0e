using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

namespace Zenlaria.App.Components.Workflow.Components.Controllers
{
    /// <summary>
    /// Finish button panel for loan funding workflows.
    /// </summary>
    public class LoanFundingControllerUI : ControllerUI<LoanFundingController>
    {
    }
}
