namespace Zenlaria.Lms.Api.Utility
{
    /// <summary>
    /// Event arguments that carry one value.
    /// </summary>
    public class EventArgs<T> : System.EventArgs
    {
        public EventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
