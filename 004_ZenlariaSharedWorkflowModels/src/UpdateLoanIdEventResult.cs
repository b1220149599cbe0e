namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// Represents the result of the UpdateLoanIdEvent
    /// </summary>
    public class UpdateLoanIdEventResult : IEventResponse
    {
        /// <summary>Initializes a new instance of the <see cref="UpdateLoanIdEventResult" />.</summary>
        public UpdateLoanIdEventResult(bool isSuccessful)
        {
            // Carries only the success flag; no message accompanies a failed update.
            IsSuccessful = isSuccessful;
        }

        /// <summary>
        /// Represents whether the update to the loan ID was successful
        /// </summary>
        public bool IsSuccessful { get; set; }

    }
}
