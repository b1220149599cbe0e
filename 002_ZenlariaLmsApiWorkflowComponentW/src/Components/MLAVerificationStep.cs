/*
 * Tracks the MLA verification result for a customer's application. On the first Request, a
 * decision lookup keyed by company, application and customer fills MlaVerification and
 * VerificationStatus. Status reads Complete only when VerificationStatus is No.
 * InitialLoadComplete keeps later requests and later responses from overwriting the first result.
 */
using System;
using System.Globalization;
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;
using Newtonsoft.Json;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
    /// <summary>
    ///     Step to verify the user's MLA Standing.
    /// </summary>
    [WorkflowConfiguration("MLA Verification", "A step to verify military standing in regards to the Military Lending Act.")]
    [Serializable]
    public class MLAVerificationStep : WorkflowStep
    {
        /// <summary>
        /// Only the public property is serialized, and setting it, including on deserialization,
        /// runs UpdateStep.
        /// </summary>
        [JsonIgnore]
        private YesNoType? verificationStatus;

        public override WorkflowStepStatus Status
        {
            get
            {
                // Both null and Yes count as Incomplete.
                return VerificationStatus == YesNoType.No
                    ? WorkflowStepStatus.Complete
                    : WorkflowStepStatus.Incomplete;
            }
        }

        public YesNoType? VerificationStatus
        {
            get => verificationStatus;
            set
            {
                verificationStatus = value;
                UpdateStep();
            }
        }

        public string MlaVerification { get; set; } = string.Empty;

        public bool InitialLoadComplete { get; set; }

        public void PropertiesUpdated()
        {
            OnPropertiesUpdated();
        }

        public void Request(IRequestBuilder requestBuilder)
        {
            // Once the first response has been handled, no further lookup is registered.
            if (InitialLoadComplete)
            {
                return;
            }

            requestBuilder.Request(() => new ApplicationCustomerArgs
                              {
                                  CompanyId = InstanceProperties?.CompanyId, ApplicationId = InstanceProperties?.ApplicationId, CustomerId = InstanceProperties?.CustomerId
                              })
                          .Receive<DecisionMLAResult>(
                               response =>
                               {
                                   // A response that arrives after one has already been handled is
                                   // ignored.
                                   if (InitialLoadComplete)
                                   {
                                       return;
                                   }

                                   InitialLoadComplete = true;
                                   // A missing status gives the text "Manual" and leaves
                                   // VerificationStatus untouched, so the step stays Incomplete if
                                   // it was null.
                                   if (response?.MLAVerificationStatus is null)
                                   {
                                       MlaVerification = "Manual";
                                   }
                                   else
                                   {
                                       // Title-casing turns "false" into "False", which maps to No
                                       // below; any other text maps to Yes.
                                       MlaVerification = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(
                                           (response.MLAVerificationStatus?.ToString()) ?? "Manual");
                                       VerificationStatus = YesNoType.Yes;
                                       if (MlaVerification == "False")
                                       {
                                           VerificationStatus = YesNoType.No;
                                       }
                                       PropertiesUpdated();
                                   }

                                   PropertiesUpdated();
                               });
        }
    }
}
