/*
 * Pairs an optional error type with named string parameters, initially empty.
 */
namespace Zenlaria.Shared.Workflow.Models;
    public class ExceptionInfo
    {
        public ExceptionType? ErrorType { get; set; }

        public Dictionary<string, string> Params { get; set; } = new Dictionary<string, string>();
    }
