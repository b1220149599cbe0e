using System;
using System.Text.Json.Serialization;

using Microsoft.Extensions.Localization;

using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
    /// <summary>
    /// Represents the workflow step for Belize identification verification and document validation.
    /// </summary>
    [WorkflowConfiguration("workflow_definition_component_step_belize_identification",
        "A step providing information about Belize identification verification.")]
    [Serializable]
    public class BelizeIdentificationStep : WorkflowStep
    {

        /// <summary>
        /// Gets or sets whether or not the document has been verified. True if success, false if failure, null if unknown/unchecked.
        /// </summary>
        public bool? VerifiedBySSB { get; set; }

        /// <summary>
        /// Gets or sets the method used to verify the borrower's identity.
        /// </summary>
        public string VerificationMethod { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets whether or not the document has been verified.
        /// </summary>
        [JsonIgnore]
        private bool documentVerifiedYes = false;

        /// <summary>
        /// Gets or sets whether or not the document has been verified.
        /// </summary>
        public bool DocumentVerifiedYes
        {
            get => documentVerifiedYes;
            set
            {
                if (documentVerifiedYes != value)
                {
                    documentVerifiedYes = value;
                    UpdateStep();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether or not the document has been verified.
        /// </summary>
        [JsonIgnore]
        private bool documentVerifiedNo = false;

        /// <summary>
        /// Gets or sets whether or not the document has been verified.
        /// </summary>
        public bool DocumentVerifiedNo
        {
            get => documentVerifiedNo;
            set
            {
                if (documentVerifiedNo != value)
                {
                    documentVerifiedNo = value;
                    UpdateStep();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether or not the document has been verified.
        /// </summary>
        [JsonIgnore]
        private bool documentVerifiedNA = false;

        /// <summary>
        /// Gets or sets whether or not the document has been verified.
        /// </summary>
        public bool DocumentVerifiedNA
        {
            get => documentVerifiedNA;
            set
            {
                if (documentVerifiedNA != value)
                {
                    documentVerifiedNA = value;
                    UpdateStep();
                }
            }
        }

        /// <summary>
        /// Gets the current status of the workflow step.
        /// </summary>
        public override WorkflowStepStatus Status
        {
            get
            {
                // This reads as (verified by the SSB and NA) or Yes. DocumentVerifiedYes alone
                // completes the step, a null SSB result counts as false, and DocumentVerifiedNo
                // never affects status.
                if ((VerifiedBySSB.GetValueOrDefault() && DocumentVerifiedNA || DocumentVerifiedYes) == true)
                {
                    return WorkflowStepStatus.Complete;
                }

                return WorkflowStepStatus.Incomplete;
            }
        }

        /// <summary>
        /// Saves the verification results to the document identification step.
        /// </summary>
        public void SaveVerification(WorkflowStepBelizeVerificationResponse verificationData, IStringLocalizer localizer)
        {
            // A null Validated is stored as unknown and recorded with the localized failure text.
            // Both true and false count as an API result.
            VerifiedBySSB = verificationData.Validated;
            VerificationMethod = (verificationData.Validated == null)
                ? localizer["workflow_step_belize_identification_verification_failed"]
                : "API";
            // UpdateStep is called directly because VerifiedBySSB and VerificationMethod are plain
            // properties without change hooks.
            UpdateStep();
        }
    }
}
