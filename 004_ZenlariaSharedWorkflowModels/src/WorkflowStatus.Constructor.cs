namespace Zenlaria.Shared.Workflow.Models
{
    public partial struct WorkflowStatus
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkflowStatus"/> struct. Also used by
        /// Newtonsoft.Json and System.Text.Json, so a status read from JSON keeps every value it
        /// was written with.
        /// </summary>
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public WorkflowStatus(uint statusId, string displayName, bool isOutstanding, bool canExpire, bool isClosed,
            bool isFinished, string localizationToken, bool isDefaultVisibleInQueue)
        {
            StatusId = statusId;
            DisplayName = displayName;
            IsOutstanding = isOutstanding;
            CanExpire = canExpire;
            IsClosed = isClosed;
            IsFinished = isFinished;
            LocalizationToken = localizationToken;
            IsDefaultVisibleInQueue = isDefaultVisibleInQueue;
        }
    }
}
