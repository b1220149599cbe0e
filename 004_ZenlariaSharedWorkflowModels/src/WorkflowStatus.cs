namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// Encapsulates the properties relating to a Workflow status.
    /// </summary>
    [Serializable]
    public partial struct WorkflowStatus
        : IEquatable<WorkflowStatus?>
    {
        #region General
        /// <summary>
        /// Workflow statuses applicable to all Workflow Types.
        /// </summary>
        public static class General
        {
            /// <summary>
            /// The first status assigned to any workflow
            /// <see cref="KnownStatus.New"/>
            /// </summary>
            public static WorkflowStatus New => FromKnownStatus(KnownStatus.New);

            /// <summary>
            /// Indicates that the workflow has started and has not yet been closed.
            /// <see cref="KnownStatus.InProgress"/>
            /// </summary>
            public static WorkflowStatus InProgress => FromKnownStatus(KnownStatus.InProgress);

            /// <summary>
            /// Indicates that the workflow has been completed and is successfully closed.
            /// <see cref="KnownStatus.Completed"/>
            /// </summary>
            public static WorkflowStatus Completed => FromKnownStatus(KnownStatus.Completed);

            /// <summary>
            /// Indicates that a customer did not complete all workflow requirements and the system has automatically ended the workflow.
            /// <see cref="KnownStatus.WorkflowExpired"/>
            /// </summary>
            public static WorkflowStatus WorkflowExpired => FromKnownStatus(KnownStatus.WorkflowExpired);
        }
        #endregion

        #region Loan Funding
        /// <summary>
        /// Workflow statuses applicable to the Loan Funding workflow type.
        /// </summary>
        public static class LoanFundingStatuses
        {
            /// <summary>
            /// <see cref="KnownStatus.New"/>
            /// </summary>
            public static WorkflowStatus New => FromKnownStatus(KnownStatus.New);

            /// <summary>
            /// <see cref="KnownStatus.InProgress"/>
            /// </summary>
            public static WorkflowStatus InProgress => FromKnownStatus(KnownStatus.InProgress);

            /// <summary>
            /// <see cref="KnownStatus.PendingESign"/>
            /// </summary>
            public static WorkflowStatus PendingESign => FromKnownStatus(KnownStatus.PendingESign);

            /// <summary>
            /// <see cref="KnownStatus.PendingReview"/>
            /// </summary>
            public static WorkflowStatus PendingReview => FromKnownStatus(KnownStatus.PendingReview);

            /// <summary>
            /// <see cref="KnownStatus.LoanApprovedForFunding"/>
            /// </summary>
            public static WorkflowStatus LoanApprovedForFunding => FromKnownStatus(KnownStatus.LoanApprovedForFunding);

            /// <summary>
            /// <see cref="KnownStatus.LoanFunded"/>
            /// </summary>
            public static WorkflowStatus LoanFunded => FromKnownStatus(KnownStatus.LoanFunded);

            /// <summary>
            /// <see cref="KnownStatus.ApplicationDenied"/>
            /// </summary>
            public static WorkflowStatus ApplicationDenied => FromKnownStatus(KnownStatus.ApplicationDenied);

            /// <summary>
            /// <see cref="KnownStatus.FraudSuspected"/>
            /// </summary>
            public static WorkflowStatus FraudSuspected => FromKnownStatus(KnownStatus.FraudSuspected);

            /// <summary>
            /// <see cref="KnownStatus.WorkflowExpired"/>
            /// </summary>
            public static WorkflowStatus WorkflowExpired => FromKnownStatus(KnownStatus.WorkflowExpired);

            /// <summary>
            /// <see cref="KnownStatus.ApplicationResubmitted"/>
            /// </summary>
            public static WorkflowStatus ApplicationResubmitted => FromKnownStatus(KnownStatus.ApplicationResubmitted);

            /// <summary>
            /// <see cref="KnownStatus.Withdrawn"/>
            /// </summary>
            public static WorkflowStatus Withdrawn => FromKnownStatus(KnownStatus.Withdrawn);

            /// <summary>
            /// <see cref="KnownStatus.ApplicationIncomplete"/>
            /// </summary>
            public static WorkflowStatus ApplicationIncomplete => FromKnownStatus(KnownStatus.ApplicationIncomplete);

            /// <summary>
            /// <see cref="KnownStatus.LoanFundingFailed"/>
            /// </summary>
            public static WorkflowStatus LoanFundingFailed => FromKnownStatus(KnownStatus.LoanFundingFailed);

            /// <summary>
            /// <see cref="KnownStatus.VeritecFailed"/>
            /// </summary>
            public static WorkflowStatus VeritecFailed => FromKnownStatus(KnownStatus.VeritecFailed);

            /// <summary>
            /// <see cref="KnownStatus.ApplicationPending"/>
            /// </summary>
            public static WorkflowStatus ApplicationPending => FromKnownStatus(KnownStatus.ApplicationPending);
        }
        #endregion

        #region Checklist
        /// <summary>
        /// Workflow statuses applicable to the Full Application Verification workflow type.
        /// </summary>
        public static class ChecklistStatuses
        {
            /// <summary>
            /// <see cref="KnownStatus.New"/>
            /// </summary>
            public static WorkflowStatus New => FromKnownStatus(KnownStatus.New);

            /// <summary>
            /// <see cref="KnownStatus.InProgress"/>
            /// </summary>
            public static WorkflowStatus InProgress => FromKnownStatus(KnownStatus.InProgress);

            /// <summary>
            /// <see cref="KnownStatus.PendingReview"/>
            /// </summary>
            public static WorkflowStatus PendingReview => FromKnownStatus(KnownStatus.PendingReview);

            /// <summary>
            /// <see cref="KnownStatus.Withdrawn"/>
            /// </summary>
            public static WorkflowStatus Withdrawn => FromKnownStatus(KnownStatus.Withdrawn);

            /// <summary>
            /// <see cref="KnownStatus.Completed"/>
            /// </summary>
            public static WorkflowStatus Completed => FromKnownStatus(KnownStatus.Completed);

            /// <summary>
            /// <see cref="KnownStatus.WorkflowExpired"/>
            /// </summary>
            public static WorkflowStatus WorkflowExpired => FromKnownStatus(KnownStatus.WorkflowExpired);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The unique identifier for the Workflow Status.
        /// </summary>
        public uint StatusId { get; }
        /// <summary>
        /// The English-only display name of the Workflow Status.
        /// </summary>
        public string DisplayName { get; }
        /// <summary>
        /// Indicates whether the Workflow Status describes an open Workflow.
        /// </summary>
        public bool IsOutstanding { get; }
        /// <summary>
        /// This is the only settable property. Because the struct is a value type, setting it
        /// changes only that copy; every factory call builds a fresh value with the default from
        /// FromKnownStatus.
        /// </summary>
        public bool CanExpire { get; set; }
        /// <summary>
        /// Indicates whether the Workflow Status describes a closed Workflow.
        /// </summary>
        public bool IsClosed { get; }
        /// <summary>
        /// Indicates thet the Status is considered a terminal status. If it is closed, and it is not terminal it is a positive outcome for the workflow.
        /// </summary>
        public bool IsFinished { get; }
        /// <summary>
        /// Indicates the token used to localized the Status.
        /// </summary>
        public string LocalizationToken { get; }
        /// <summary>
        /// Indicates whether the Workflow Status is included if no search criteria is provided.
        /// </summary>
        public bool IsDefaultVisibleInQueue { get; }
        #endregion

        #region Operators
        /// <summary/>
        public static bool operator ==(WorkflowStatus left, WorkflowStatus right)
        {
            // Equality looks only at StatusId. DisplayName, flags and the settable CanExpire are
            // ignored, so two values with different CanExpire still compare equal.
            return left.StatusId == right.StatusId;
        }

        /// <summary/>
        public static bool operator !=(WorkflowStatus left, WorkflowStatus right)
        {
            // Must stay the exact negation of operator == so that both operators agree on the same
            // StatusId rule.
            return left.StatusId != right.StatusId;
        }
        #endregion

        #region Static
        /// <summary>
        /// Retrieves all describable Workflow Statuses.
        /// </summary>
        /// <returns>All describable Workflow Statuses.</returns>
        public static WorkflowStatus[] GetAll()
        {
            // Lists all 16 known statuses. GetOpen and GetDefaultVisible filter this array, so a
            // new KnownStatus member needs an entry here as well as in FromKnownStatus, or it
            // never appears in those results.
            return new[]
            {
                FromKnownStatus(KnownStatus.New),
                FromKnownStatus(KnownStatus.InProgress),
                FromKnownStatus(KnownStatus.PendingESign),
                FromKnownStatus(KnownStatus.PendingReview),
                FromKnownStatus(KnownStatus.LoanApprovedForFunding),
                FromKnownStatus(KnownStatus.LoanFunded),
                FromKnownStatus(KnownStatus.ApplicationDenied),
                FromKnownStatus(KnownStatus.FraudSuspected),
                FromKnownStatus(KnownStatus.WorkflowExpired),
                FromKnownStatus(KnownStatus.ApplicationResubmitted),
                FromKnownStatus(KnownStatus.Withdrawn),
                FromKnownStatus(KnownStatus.ApplicationIncomplete),
                FromKnownStatus(KnownStatus.LoanFundingFailed),
                FromKnownStatus(KnownStatus.VeritecFailed),
                FromKnownStatus(KnownStatus.ApplicationPending),
                FromKnownStatus(KnownStatus.Completed)
            };
        }

        /// <summary>
        /// Retrieves all open Workflow Statuses.
        /// </summary>
        /// <returns>All open Workflow Statuses.</returns>
        public static WorkflowStatus[] GetOpen()
        {
            // Drops the six closed statuses (Approved for Funding, Loan Funded, Denied, Expired,
            // Offer Withdrawn, Completed), leaving 10. Fraud/Escalation, Funding Error and Veritec
            // Failed count as open here even though they cannot expire.
            return GetAll()
                .Where(static (x) => x.IsClosed is false)
                .ToArray();
        }

        /// <summary>
        /// Retrieves all Workflow Statuses which are visible by default in the queue.
        /// </summary>
        /// <returns>All Workflow Statuses which are visible by default in the queue.</returns>
        public static WorkflowStatus[] GetDefaultVisible()
        {
            // Returns 10 of the 16. Loan Funded, Denied, Expired, Offer Withdrawn, Application
            // Incomplete and Completed are left out, while Approved for Funding is included even
            // though it is closed.
            return GetAll()
                .Where(static (x) => x.IsDefaultVisibleInQueue)
                .ToArray();
        }
        #endregion

        #region Factory
        /// <summary>
        /// Retrieves the Workflow Status matching the provided identifier.
        /// </summary>
        public static WorkflowStatus FromStatusId(uint statusId)
        {
            // The cast from uint to a uint-backed enum never fails. Ids with no matching member,
            // such as 0 or 99, fall through to the default branch and come back as New, so this
            // method never throws and cannot signal an unknown id.
            return FromKnownStatus(unchecked((KnownStatus)statusId));
        }

        /// <summary>
        /// Based on the provided <see cref="KnownStatus"/>, returns the correct static instance.
        /// </summary>
        /// <param name="status">Indicates a known Workflow Status.</param>
        /// <returns>The  WorkflowStatus pre-populated with its known values.</returns>
        private static WorkflowStatus FromKnownStatus(KnownStatus status)
        {
            // Each call builds a new value from fixed literals; nothing is cached. StatusId is
            // always the enum value itself, so FromStatusId(x.StatusId) gives back a value equal
            // to x.
            switch (status)
            {
                // New is neither outstanding nor closed. Only In Progress and Application Pending
                // have IsOutstanding set to true.
                case KnownStatus.New: return new WorkflowStatus(
                       statusId: (uint)KnownStatus.New,
                       displayName: "New",
                       isOutstanding: false,
                       canExpire: true,
                       isClosed: false,
                       isFinished: false,
                       localizationToken: "workflow_status_new",
                       isDefaultVisibleInQueue: true);
                case KnownStatus.InProgress: return new WorkflowStatus(
                       statusId: (uint)KnownStatus.InProgress,
                       displayName: "In Progress",
                       isOutstanding: true,
                       canExpire: true,
                       isClosed: false,
                       isFinished: false,
                       localizationToken: "workflow_status_in_progress",
                       isDefaultVisibleInQueue: true);
                case KnownStatus.PendingESign: return new WorkflowStatus(
                       statusId: (uint)KnownStatus.PendingESign,
                       displayName: "Pending ESign",
                       isOutstanding: false,
                       canExpire: true,
                       isClosed: false,
                       isFinished: false,
                       localizationToken: "workflow_status_pending_esign",
                       isDefaultVisibleInQueue: true);
                case KnownStatus.PendingReview: return new WorkflowStatus(
                       statusId: (uint)KnownStatus.PendingReview,
                       displayName: "Pending Review",
                       isOutstanding: false,
                       canExpire: true,
                       isClosed: false,
                       isFinished: false,
                       localizationToken: "workflow_status_pending_review",
                       isDefaultVisibleInQueue: true);
                // Approved for Funding and Loan Funded are the only statuses with IsFinished true.
                // Every other closed status (Denied, Expired, Withdrawn, Completed) has IsFinished
                // false.
                case KnownStatus.LoanApprovedForFunding: return new WorkflowStatus(
                       statusId: (uint)KnownStatus.LoanApprovedForFunding,
                       displayName: "Approved for Funding",
                       isOutstanding: false,
                       canExpire: false,
                       isClosed: true,
                       isFinished: true,
                       localizationToken: "workflow_status_loan_approved_for_funding",
                       isDefaultVisibleInQueue: true);
                case KnownStatus.LoanFunded: return new WorkflowStatus(
                       statusId: (uint)KnownStatus.LoanFunded,
                       displayName: "Loan Funded",
                       isOutstanding: false,
                       canExpire: false,
                       isClosed: true,
                       isFinished: true,
                       localizationToken: "workflow_status_loan_funded",
                       isDefaultVisibleInQueue: false);
                case KnownStatus.ApplicationDenied: return new WorkflowStatus(
                       statusId: (uint)KnownStatus.ApplicationDenied,
                       displayName: "Denied",
                       isOutstanding: false,
                       canExpire: false,
                       isClosed: true,
                       isFinished: false,
                       localizationToken: "workflow_status_application_denied",
                       isDefaultVisibleInQueue: false);
                // Fraud/Escalation stays open and cannot expire, so it remains in GetOpen and in
                // the default queue until it is moved to another status by hand.
                case KnownStatus.FraudSuspected: return new WorkflowStatus(
                       statusId: (uint)KnownStatus.FraudSuspected,
                       displayName: "Fraud/Escalation",
                       isOutstanding: false,
                       canExpire: false,
                       isClosed: false,
                       isFinished: false,
                       localizationToken: "workflow_status_fraud_suspected",
                       isDefaultVisibleInQueue: true);
                case KnownStatus.WorkflowExpired: return new WorkflowStatus(
                       statusId: (uint)KnownStatus.WorkflowExpired,
                       displayName: "Expired",
                       isOutstanding: false,
                       canExpire: false,
                       isClosed: true,
                       isFinished: false,
                       localizationToken: "workflow_status_expired",
                       isDefaultVisibleInQueue: false);
                case KnownStatus.ApplicationResubmitted: return new WorkflowStatus(
                       statusId: (uint)KnownStatus.ApplicationResubmitted,
                       displayName: "Application Resubmitted",
                       isOutstanding: false,
                       canExpire: true,
                       isClosed: false,
                       isFinished: false,
                       localizationToken: "workflow_status_application_resubmitted",
                       isDefaultVisibleInQueue: true);
                case KnownStatus.Withdrawn: return new WorkflowStatus(
                       statusId: (uint)KnownStatus.Withdrawn,
                       displayName: "Offer Withdrawn",
                       isOutstanding: false,
                       canExpire: false,
                       isClosed: true,
                       isFinished: false,
                       localizationToken: "workflow_status_withdrawn",
                       isDefaultVisibleInQueue: false);
                case KnownStatus.ApplicationIncomplete: return new WorkflowStatus(
                       statusId: (uint)KnownStatus.ApplicationIncomplete,
                       displayName: "Application Incomplete",
                       isOutstanding: false,
                       canExpire: true,
                       isClosed: false,
                       isFinished: false,
                       localizationToken: "workflow_status_application_incomplete",
                       isDefaultVisibleInQueue: false);
                // Funding Error and Veritec Failed share the same flags as Fraud/Escalation: open,
                // not expirable, visible by default.
                case KnownStatus.LoanFundingFailed: return new WorkflowStatus(
                       statusId: (uint)KnownStatus.LoanFundingFailed,
                       displayName: "Funding Error",
                       isOutstanding: false,
                       canExpire: false,
                       isClosed: false,
                       isFinished: false,
                       localizationToken: "workflow_status_loan_funding_failed",
                       isDefaultVisibleInQueue: true);
                case KnownStatus.VeritecFailed: return new WorkflowStatus(
                        statusId: (uint)KnownStatus.VeritecFailed,
                        displayName: "Veritec Failed",
                        isOutstanding: false,
                        canExpire: false,
                        isClosed: false,
                        isFinished: false,
                        localizationToken: "workflow_staus_veritec_failed",
                        isDefaultVisibleInQueue: true);
                // Application Pending and In Progress are the only statuses that are both
                // outstanding and expirable.
                case KnownStatus.ApplicationPending: return new WorkflowStatus(
                       statusId: (uint)KnownStatus.ApplicationPending,
                       displayName: "Application Pending",
                       isOutstanding: true,
                       canExpire: true,
                       isClosed: false,
                       isFinished: false,
                       localizationToken: "workflow_status_application_pending",
                       isDefaultVisibleInQueue: true);
                case KnownStatus.Completed: return new WorkflowStatus(
                        statusId: (uint)KnownStatus.Completed,
                        displayName: "Completed",
                        isOutstanding: false,
                        canExpire: false,
                        isClosed: true,
                        isFinished: false,
                        localizationToken: "workflow_status_completed",
                        isDefaultVisibleInQueue: false);
                // Any value with no case, including one produced by FromStatusId from an unknown
                // id, maps to New. The recursive call always ends because New has its own case.
                default: return FromKnownStatus(KnownStatus.New);
            }
        }
        #endregion

        #region Equality override
        /// <summary>
        /// Evaluates whether two statuses are the same.
        /// </summary>
        /// <param name="left">The current instance of <see cref="WorkflowStatus"/>.</param>
        /// <param name="right">An instance of <see cref="WorkflowStatus"/> to compare against the current object.</param>
        /// <returns><see langword="True"/> if <paramref name="left"/> is the same as <paramref name="right"/>; otherwise <see langword="False"/>.</returns>
        public static bool Equals(WorkflowStatus left, WorkflowStatus right)
        {
            // Same StatusId-only rule as operator ==.
            return left.StatusId == right.StatusId;
        }

        /// <summary/>
        public override string ToString()
        {
            // Returns the English display name; localized text has to come through
            // LocalizationToken.
            return DisplayName;
        }
        /// <summary/>
        public override bool Equals(object? obj)
        {
            // A null object is never equal to a status.
            if (obj is null)
            {
                return false;
            }
            else if (obj is WorkflowStatus)
            {
                // The pattern check above makes this unboxing cast safe.
                WorkflowStatus other = (WorkflowStatus)obj;

                // Uses operator ==, so only StatusId is compared.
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
            return base.GetHashCode();
        }

        /// <summary/>
        public bool Equals(WorkflowStatus? other)
        {
            // A null Nullable<WorkflowStatus> is never equal, not even to another null.
            if (other is null)
            {
                return false;
            }

            // other is known to hold a value here, so the lifted == compares the two StatusIds.
            return other == this;
        }
        #endregion

        #region static class KnownStatus
        /// <summary>
        /// Defines the known Workflow Status constants.
        /// </summary>
        private enum KnownStatus : uint
        {
            /// <summary>
            /// Indicates the application is new.
            /// <see cref="StatusId"/> = 1;
            /// <see cref="DisplayName"/> = "New";
            /// <see cref="IsOutstanding"/> = <see langword="False"/>;
            /// <see cref="IsClosed"/> = <see langword="False"/>;
            /// </summary>
            New = 1,
            /// <summary>
            /// Indicates the application is in progress.
            /// <see cref="StatusId"/> = 2;
            /// <see cref="DisplayName"/> = "In Progress";
            /// <see cref="IsOutstanding"/> = <see langword="True"/>,
            /// <see cref="IsClosed"/> = <see langword="False"/>;
            /// </summary>
            InProgress = 2,
            /// <summary>
            /// Indicates the application is pending electronic signature.
            /// <see cref="StatusId"/> = 3;
            /// <see cref="DisplayName"/> = "Pending ESign";
            /// <see cref="IsOutstanding"/> = <see langword="False"/>;
            /// <see cref="IsClosed"/> = <see langword="False"/>;
            /// </summary>
            PendingESign = 3,
            /// <summary>
            /// Indicates the application requires final review prior to approval.
            /// <see cref="StatusId"/> = 4;
            /// <see cref="DisplayName"/> = "Pending Review";
            /// <see cref="IsOutstanding"/> = <see langword="False"/>;
            /// <see cref="IsClosed"/> = <see langword="False"/>;
            /// </summary>
            PendingReview = 4,
            /// <summary>
            /// Indicates the application has been approved for funding.
            /// <see cref="StatusId"/> = 5;
            /// <see cref="DisplayName"/> = "Approved for Funding";
            /// <see cref="IsOutstanding"/> = <see langword="False"/>;
            /// <see cref="IsClosed"/> = <see langword="True"/>;
            /// </summary>
            LoanApprovedForFunding = 5,
            /// <summary>
            /// Indicates the application has been funded.
            /// <see cref="StatusId"/> = 6;
            /// <see cref="DisplayName"/> = "Loan Funded";
            /// <see cref="IsOutstanding"/> = <see langword="False"/>;
            /// <see cref="IsClosed"/> = <see langword="True"/>;
            /// </summary>
            LoanFunded = 6,
            /// <summary>
            /// Indicates the application has been denied.
            /// <see cref="StatusId"/> = 7;
            /// <see cref="DisplayName"/> = "Denied";
            /// <see cref="IsOutstanding"/> = <see langword="False"/>;
            /// <see cref="IsClosed"/> = <see langword="True"/>;
            /// </summary>
            ApplicationDenied = 7,
            /// <summary>
            /// Indicates fraud is suspected.
            /// <see cref="StatusId"/> = 8;
            /// <see cref="DisplayName"/> = "Fraud/Escalation";
            /// <see cref="IsOutstanding"/> = <see langword="False"/>;
            /// <see cref="IsClosed"/> = <see langword="False"/>;
            /// </summary>
            FraudSuspected = 8,
            /// <summary>
            /// Indicates the application has expired.
            /// <see cref="StatusId"/> = 9;
            /// <see cref="DisplayName"/> = "Expired";
            /// <see cref="IsOutstanding"/> = <see langword="False"/>;
            /// <see cref="IsClosed"/> = <see langword="True"/>;
            /// </summary>
            WorkflowExpired = 9,
            /// <summary>
            /// Indicates the application is being resubmitted.
            /// <see cref="StatusId"/> = 10;
            /// <see cref="DisplayName"/> = "Application Resubmitted";
            /// <see cref="IsOutstanding"/> = <see langword="False"/>;
            /// <see cref="IsClosed"/> = <see langword="False"/>;
            /// </summary>
            ApplicationResubmitted = 10,
            /// <summary>
            /// Indicates the application has been withdrawn.
            /// <see cref="StatusId"/> = 11;
            /// <see cref="DisplayName"/> = "Offer Withdrawn";
            /// <see cref="IsOutstanding"/> = <see langword="False"/>;
            /// <see cref="IsClosed"/> = <see langword="True"/>;
            /// </summary>
            Withdrawn = 11,
            /// <summary>
            /// Indicates the application is incomplete.
            /// <see cref="StatusId"/> = 12;
            /// <see cref="DisplayName"/> = "Application Incomplete";
            /// <see cref="IsOutstanding"/> = <see langword="False"/>;
            /// <see cref="IsClosed"/> = <see langword="False"/>;
            /// </summary>
            ApplicationIncomplete = 12,
            /// <summary>
            /// Indicates the application funding has failed
            /// <see cref="StatusId"/> = 13;
            /// <see cref="DisplayName"/> = "Funding Error";
            /// <see cref="IsOutstanding"/> = <see langword="False"/>;
            /// <see cref="IsClosed"/> = <see langword="False"/>;
            /// </summary>
            LoanFundingFailed = 13,
            /// <summary>
            /// Indicates the application has failed verification using Veritec.
            /// <see cref="StatusId"/> = 14;
            /// <see cref="DisplayName"/> = "Veritec Failed";
            /// <see cref="IsOutstanding"/> = <see langword="False"/>;
            /// <see cref="IsClosed"/> = <see langword="False"/>;
            /// </summary>
            VeritecFailed = 14,
            /// <summary>
            /// Indicates the application is waiting on up dates of the loan from the service
            /// <see cref="StatusId"/> = 15;
            /// <see cref="DisplayName"/> = "Application Pending";
            /// <see cref="IsOutstanding"/> = <see langword="True"/>,
            /// <see cref="IsClosed"/> = <see langword="False"/>;
            /// </summary>
            ApplicationPending = 15,
            /// <summary>
            /// Indicates the application has passed all verification checks and should be awarded
            /// <see cref="StatusId"/> = 16;
            /// <see cref="DisplayName"/> = "Completed";
            /// <see cref="IsOutstanding"/> = <see langword="False"/>;
            /// <see cref="IsClosed"/> = <see langword="True"/>;
            /// </summary>
            Completed = 16,
        }
        #endregion
    }
}
