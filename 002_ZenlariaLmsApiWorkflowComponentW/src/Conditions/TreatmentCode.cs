using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;

using CustomerTreatmentCode = Zenlaria.Shared.Workflow.Models.DataProviders.CustomerTreatmentCodes.TreatmentCode;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions
{
    /// <summary>
    /// Represents a workflow condition that checks for the presence or absence of a treatment code for a customer.
    /// </summary>
    [WorkflowConfiguration("workflow_definition_condition_name_treatment_codes", "Return true if the customer has a given treatment code attached.")]
    [Serializable]
    public class TreatmentCode : WorkflowCondition, IRequestData
    {
        /// <summary>
        /// Gets or sets the list of customer treatment codes.
        /// </summary>
        public List<CustomerTreatmentCode> CustomerTreatmentCodes { get; set; } = new();

        /// <summary>
        /// Gets or sets the option item ID of the expected treatment code.
        /// </summary>
        [ConfigurableProperty("Treatment Code", Enumeration.Workflow.ConfigurablePropertyDisplayType.DropDownList)]
        public uint ExpectedTreatmentCodeId { get; set; }

        /// <summary>
        /// Gets or sets the operator used to compare the customer's treatment codes with the expected treatment code.
        /// </summary>
        [OperatorFor(nameof(ExpectedTreatmentCodeId), WorkflowConditionOperators.Equals | WorkflowConditionOperators.NotEquals)]
        public WorkflowConditionOperators TreatmentCodeOperator { get; set; }

        //Evaluates whether the workflow condition is true.
        public override bool EvaluateCondition()
        {
            // Any operator other than IsEqual is treated as IsNotEqual, including an unset value
            // of zero. With no codes loaded, IsEqual yields false and the other branch yields
            // true.
            return TreatmentCodeOperator == WorkflowConditionOperators.Equals
              ? CustomerTreatmentCodes.Any(x => x.OptionItemId == ExpectedTreatmentCodeId)
              : !CustomerTreatmentCodes.Any(x => x.OptionItemId == ExpectedTreatmentCodeId);
        }

        /// <summary>
        /// Asynchronously gets the values associated with the workflow condition.
        /// </summary>
        /// <param name="accessor">The workflow data accessor used to retrieve the treatment codes.</param>
        public override Task<Dictionary<string, string>> GetValues(IWorkflowDataAccessor accessor, uint companyId)
        {
            // The dictionary comes from the accessor for the given company and is passed through
            // unchanged, so its keys are what the treatment code dropdown offers.
            return Task.FromResult(accessor.GetTreatmentCodes(companyId));
        }
        /// <summary>
        /// Adds the context providers required to evaluate the condition to the specified request.
        /// </summary>
        /// <remarks>This method configures the request with the necessary customer information to
        /// retrieve the customer's treatment codes. It should be called before submitting the request to ensure all relevant context is
        /// included in the evaluation.</remarks>
        /// <param name="requestBuilder">The request to which the customer information context provider will be added. Cannot be null.</param>
        public void Request(IRequestBuilder requestBuilder)
        {
            // Without instance properties there is no customer to ask about, so no request is
            // registered and the list stays as it was, empty unless set elsewhere.
            if (InstanceProperties is null)
            {
                return;
            }

            // The receive callback runs when the response arrives, not now, so
            // CustomerTreatmentCodes is only filled after the request builder has processed the
            // request.
            requestBuilder
                .Request(new CustomerArgs
                {
                    CompanyId = InstanceProperties.CompanyId,
                    CustomerId = InstanceProperties.CustomerId
                })
                .Receive<CustomerTreatmentCodes>(response =>
                {
                    // A null response or null code list becomes an empty list, so
                    // EvaluateCondition can call Any without a null check.
                    CustomerTreatmentCodes = response?.TreatmentCodes ?? new List<CustomerTreatmentCode>();
                });
        }
    }
}
