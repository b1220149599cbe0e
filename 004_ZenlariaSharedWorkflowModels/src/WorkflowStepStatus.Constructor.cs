namespace Zenlaria.Shared.Workflow.Models
{
    public readonly partial struct WorkflowStepStatus
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkflowStepStatus"/> struct. Also used by
        /// Newtonsoft.Json and System.Text.Json, so a status read from JSON keeps every value it
        /// was written with.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public WorkflowStepStatus(uint statusId, string displayName, bool isComplete, bool isSkipped, string localizationToken)
        {
            StatusId = statusId;
            DisplayName = displayName;
            IsComplete = isComplete;
            IsSkipped = isSkipped;
            LocalizationToken = localizationToken;
        }
    }
}
