/*
 * Supplies the denial reason ids a component contributes.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

public interface IProduceNOAADenialReasons
{
    uint[] GetDenialReasons();
}
