using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// Defined the required verifications for the property verification workflow task.
    /// </summary>
    public class WorkflowStepPropertyVerification
    {
        /// <summary>
        /// Defines whether the properties were verified.
        /// </summary>
        public YesNoType? PropertiesVerified { get; set; }

        /// <summary>
        /// Defines whether the verification was complete.
        /// </summary>
        public bool IsVerifiedAfterPropertiesUpdated { get; set; }
    }
}
