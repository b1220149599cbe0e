using Newtonsoft.Json;

namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// Contains the response and message from the Validate SSB Numbers service.
    /// </summary>
    public class WorkflowStepBelizeVerificationResponse
    {
        /// <summary>
        /// Defines whether the data was validated by SSB or not.
        /// </summary>
        public bool? Validated { get; set; }

        /// <summary>
        /// The returned message or error from the service.
        /// </summary>
        public string Message { get; set; } = string.Empty;
    }
}
