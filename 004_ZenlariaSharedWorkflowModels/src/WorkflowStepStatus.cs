namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// Encapsulates the description of a Workflow Step Status
    /// </summary>
    [Serializable]
    public readonly partial struct WorkflowStepStatus
        : IEquatable<WorkflowStepStatus?>
    {
        /// <summary>
        /// Indicates the workflow step is not complete.
        /// <see cref="KnownStatus.Incomplete"/>
        /// </summary>
        public static WorkflowStepStatus Incomplete => FromKnownStatus(KnownStatus.Incomplete);

        /// <summary>
        /// Indicates the workflow step is complete.
        /// <see cref="KnownStatus.Complete"/>
        /// </summary>
        public static WorkflowStepStatus Complete => FromKnownStatus(KnownStatus.Complete);

        /// <summary>
        /// Indicates the workflow step was skipped.
        /// <see cref="KnownStatus.Skipped"/>
        /// </summary>
        public static WorkflowStepStatus Skipped => FromKnownStatus(KnownStatus.Skipped);

        /// <summary>
        /// Defines the identifier of the status.
        /// </summary>
        public uint StatusId { get; }
        /// <summary>
        /// Defines the display name of the workflow step status.
        /// </summary>
        public string DisplayName { get; }
        /// <summary>
        /// Defines whether the status is considered complete.
        /// </summary>
        public bool IsComplete { get; }
        /// <summary>
        /// Defines whether the status is considered skipped.
        /// </summary>
        public bool IsSkipped { get; }
        /// <summary>
        /// Indicates the token used to localized the Status.
        /// </summary>
        public string LocalizationToken { get; }

        /// <summary/>
        public static bool operator ==(WorkflowStepStatus left, WorkflowStepStatus right)
        {
            // Equality looks only at StatusId. A default(WorkflowStepStatus) has StatusId 0 and so
            // equals Incomplete, even though its DisplayName is null.
            return left.StatusId == right.StatusId;
        }

        /// <summary/>
        public static bool operator !=(WorkflowStepStatus left, WorkflowStepStatus right)
        {
            return left.StatusId != right.StatusId;
        }

        /// <summary>
        /// Retrieves all possible workflow step statuses.
        /// </summary>
        /// <returns>All describable Workflow Step Statuses.</returns>
        public static WorkflowStepStatus[] GetAll()
        {
            // Lists every known step status; keep it in step with KnownStatus and FromKnownStatus.
            return new[]
            {
                FromKnownStatus(KnownStatus.Incomplete),
                FromKnownStatus(KnownStatus.Complete),
                FromKnownStatus(KnownStatus.Skipped)
            };
        }

        /// <summary>
        /// Retrieves the Workflow Step Status matching the provided identifier.
        /// </summary>
        public static WorkflowStepStatus FromStatusId(uint statusId)
        {
            // Unknown ids never throw. They fall to the default branch and come back as
            // Incomplete.
            return FromKnownStatus(unchecked((KnownStatus)statusId));
        }

        /// <summary>
        /// Evaluates whether two statuses are the same.
        /// </summary>
        /// <param name="left">The current instance of <see cref="WorkflowStepStatus"/>.</param>
        /// <param name="right">An instance of <see cref="WorkflowStepStatus"/> to compare against the current object.</param>
        /// <returns><see langword="True"/> if <paramref name="left"/> is the same as <paramref name="right"/>; otherwise <see langword="False"/>.</returns>
        public static bool Equals(WorkflowStepStatus left, WorkflowStepStatus right)
        {
            return left.StatusId == right.StatusId;
        }

        /// <summary/>
        public override string ToString()
        {
            return DisplayName;
        }
        /// <summary/>
        public override bool Equals(object? obj)
        {
            if (obj is null)
            {
                return false;
            }
            else if (obj is WorkflowStepStatus)
            {
                WorkflowStepStatus other = (WorkflowStepStatus)obj;

                return other == this;
            }
            else
            {
                return false;
            }
        }
        /// <summary/>
        public override int GetHashCode()
        {
            // The same StatusId rule applies to GetHashCode as to the equality members.
            return base.GetHashCode();
        }

        /// <summary/>
        public bool Equals(WorkflowStepStatus? other)
        {
            if (other is null)
            {
                return false;
            }

            // other holds a value here, so this compares StatusIds only.
            return other == this;
        }

        /// <summary>
        /// Based on the provided <see cref="KnownStatus"/>, returns the correct static instance.
        /// </summary>
        /// <param name="status">Indicates a known Workflow Status.</param>
        /// <returns>The  WorkflowStepStatus pre-populated with its known values.</returns>
        private static WorkflowStepStatus FromKnownStatus(KnownStatus status)
        {
            switch (status)
            {
                case KnownStatus.Incomplete: return new WorkflowStepStatus(
                        statusId: (uint)KnownStatus.Incomplete,
                        displayName: "Incomplete",
                        isComplete: false,
                        isSkipped: false,
                        localizationToken: "workflow_step_status_incomplete");
                case KnownStatus.Complete: return new WorkflowStepStatus(
                        statusId: (uint)KnownStatus.Complete,
                        displayName: "Complete",
                        isComplete: true,
                        isSkipped: false,
                        localizationToken: "workflow_step_status_complete");
                // Skipped has IsComplete true as well as IsSkipped, so code that checks IsComplete
                // treats a skipped step as done. Test IsSkipped to tell the two apart.
                case KnownStatus.Skipped: return new WorkflowStepStatus(
                        statusId: (uint)KnownStatus.Skipped,
                        displayName: "Skipped",
                        isComplete: true,
                        isSkipped: true,
                        localizationToken: "workflow_step_status_skipped");
                // Any unmatched value maps to Incomplete, which is also what status id 0 means.
                default: return FromKnownStatus(KnownStatus.Incomplete);
            }
        }

        #region static class KnownStatus
        /// <summary>
        /// Defines the known Workflow Step Status constants.
        /// </summary>
        private enum KnownStatus : uint
        {
            /// <summary>
            /// Indicates the workflow step is incomplete.
            /// <see cref="StatusId"/> = 0;
            /// <see cref="DisplayName"/> = "Incomplete";
            /// <see cref="IsComplete"/> = <see langword="False"/>;
            /// <see cref="IsSkipped"/> = <see langword="False"/>;
            /// </summary>
            Incomplete = 0,
            /// <summary>
            /// Indicates the workflow step is complete.
            /// <see cref="StatusId"/> = 1;
            /// <see cref="DisplayName"/> = "Complete";
            /// <see cref="IsComplete"/> = <see langword="True"/>;
            /// <see cref="IsSkipped"/> = <see langword="False"/>;
            /// </summary>
            Complete = 1,
            /// <summary>
            /// Indicates the workflow step was skipped.
            /// <see cref="StatusId"/> = 2;
            /// <see cref="DisplayName"/> = "Skipped";
            /// <see cref="IsComplete"/> = <see langword="True"/>;
            /// <see cref="IsSkipped"/> = <see langword="True"/>;
            /// </summary>
            Skipped = 2
        }
        #endregion
    }
}
