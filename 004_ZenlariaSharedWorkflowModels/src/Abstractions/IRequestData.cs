namespace Zenlaria.Abstractions
{
    /// <summary>
    /// A workflow part that loads data: it asks the builder for what it needs and receives the
    /// answers when an <see cref="IDataProvider"/> processes the requests.
    /// </summary>
    public interface IRequestData
    {
        void Request(IRequestBuilder requestBuilder);
    }
}
