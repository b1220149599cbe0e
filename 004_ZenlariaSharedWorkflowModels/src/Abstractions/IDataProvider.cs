namespace Zenlaria.Abstractions
{
    /// <summary>
    /// Collects the requests of every requestor (for example with a <see cref="RequestBuilder"/>),
    /// looks up the data for each pair of arguments and response type, and hands each answer to
    /// its receiver.
    /// </summary>
    public interface IDataProvider
    {
        Task Process(IEnumerable<IRequestData> requestors);
    }
}
