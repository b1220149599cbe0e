namespace Zenlaria.Abstractions
{
    /// <summary>
    /// Takes the arguments of one data request; the receivers are added to the returned request.
    /// </summary>
    public interface IRequestBuilder
    {
        IDataRequest Request<TArgs>(TArgs args);

        /// <summary>
        /// The arguments are built when the request is processed, not when it is made.
        /// </summary>
        IDataRequest Request<TArgs>(Func<TArgs> args);
    }

    /// <summary>
    /// One data request; each receiver gets the response of its type for the request's arguments.
    /// </summary>
    public interface IDataRequest
    {
        IDataRequest Receive<TResponse>(Action<TResponse> receiver);
    }
}
