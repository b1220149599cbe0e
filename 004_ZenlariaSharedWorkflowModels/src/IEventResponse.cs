namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// The result of a workflow event, stored as JSON with the event and read back by its event guid.
    /// </summary>
    public interface IEventResponse
    {
    }
}
