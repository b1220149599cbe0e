/*
 * Finish-button panel for the checklist controller, using ControllerUI behaviour unchanged.
 */
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

namespace Zenlaria.App.Components.Workflow.Components.Controllers
{
    public class ChecklistControllerUI : ControllerUI<ChecklistController>
    {
    }
}
