namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Used when defining a data provider that does not need any arguments.
    /// </summary>
    public class EmptyArgs
    {
    }
}
