namespace Zenlaria.Abstractions
{
    /// <summary>
    /// Records the requests made by <see cref="IRequestData"/> requestors, in order, for an
    /// <see cref="IDataProvider"/> to answer.
    /// </summary>
    public class RequestBuilder : IRequestBuilder
    {
        private readonly List<DataRequest> requests = new();

        public IReadOnlyList<DataRequest> Requests => requests;

        public IDataRequest Request<TArgs>(TArgs args) => Add(typeof(TArgs), () => args);

        public IDataRequest Request<TArgs>(Func<TArgs> args) => Add(typeof(TArgs), () => args());

        private DataRequest Add(Type argsType, Func<object?> args)
        {
            var request = new DataRequest(argsType, args);
            requests.Add(request);
            return request;
        }
    }

    /// <summary>
    /// The arguments of one request and the receivers waiting for its responses.
    /// </summary>
    public class DataRequest : IDataRequest
    {
        private readonly Lazy<object?> args;
        private readonly List<DataReceiver> receivers = new();

        public DataRequest(Type argsType, Func<object?> args)
        {
            ArgsType = argsType;
            this.args = new Lazy<object?>(args);
        }

        public Type ArgsType { get; }

        /// <summary>
        /// Built on first read, once.
        /// </summary>
        public object? Args => args.Value;

        public IReadOnlyList<DataReceiver> Receivers => receivers;

        public IDataRequest Receive<TResponse>(Action<TResponse> receiver)
        {
            receivers.Add(new DataReceiver(typeof(TResponse), value => receiver(value is TResponse response ? response : default!)));
            return this;
        }
    }

    /// <summary>
    /// A receiver of one response type; a missing answer is delivered as null (default).
    /// </summary>
    public class DataReceiver
    {
        private readonly Action<object?> deliver;

        public DataReceiver(Type responseType, Action<object?> deliver)
        {
            ResponseType = responseType;
            this.deliver = deliver;
        }

        public Type ResponseType { get; }

        public void Deliver(object? response) => deliver(response);
    }
}
