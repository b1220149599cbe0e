/*
 * Compares a customer's requires-rescore flag, fetched through the request builder, with a
 * configured true/false value. Request registers a callback that fills
 * CurrentRequiresRescoreFlagStatus from the decision-engine log response, and EvaluateCondition
 * reads that field afterwards. The response must therefore arrive before evaluation, because until
 * then the status is null and the condition passes.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Configuration;
    using Zenlaria.Abstractions;
    using Zenlaria.Lms.Api.Enumeration;
    using Zenlaria.Lms.Api.Enumeration.Extensions;
    using Zenlaria.Lms.Api.Enumeration.Workflow;
    using Zenlaria.Shared.Workflow.Models;
    using Zenlaria.Shared.Workflow.Models.DataProviders;

    [Serializable]
    [WorkflowConfiguration("Requires Rescore", "Return true if the rescore flag meets the conditions.")]
    public class RequiresRescore : WorkflowCondition, IWorkflowCondition, IRequestData
    {
        public RequiresRescore()
        {
        }

        public RequiresRescore(TrueFalseType? expectedStatus)
        {
            this.RequiresRescoreFlag = expectedStatus;
        }

        [ConfigurableProperty("Requires Rescore", ConfigurablePropertyDisplayType.DropDownList)]
        public TrueFalseType? RequiresRescoreFlag { get; set; }

        /// <summary>
        /// Holds fetched state, not configuration. Null means nothing was loaded, and false is also
        /// stored when the response is null.
        /// </summary>
        public bool? CurrentRequiresRescoreFlagStatus { get; set; }

        [OperatorFor(nameof(RequiresRescoreFlag), WorkflowConditionOperators.Equals | WorkflowConditionOperators.NotEquals)]
        public WorkflowConditionOperators RequiresRescoreOperator { get; set; }

        public override bool EvaluateCondition()
        {
            bool isEqual = false;

            // A null status, meaning no customer on the instance or no response yet, makes the
            // condition pass whatever the operator.
            if (this.CurrentRequiresRescoreFlagStatus == null)
            {
                return true;
            }

            if (this.RequiresRescoreFlag != null)
            {
                // Casts the enum to int and converts it, so 0 becomes false and any other value
                // true. Any operator other than Equals inverts the match.
                bool truevalue = Convert.ToBoolean((int)this.RequiresRescoreFlag);
                isEqual = this.CurrentRequiresRescoreFlagStatus == truevalue;
                return this.RequiresRescoreOperator == WorkflowConditionOperators.Equals ? isEqual : !isEqual;
            }

            // Reached only when no expected flag is configured, so the result is false.
            return isEqual;
        }

        public override Task<Dictionary<string, string>> GetValues(IWorkflowDataAccessor accessor, uint companyId)
        {
            // Offers one entry per TrueFalseType member, keyed by its name, with its description
            // as the value.
            return Task.FromResult(Enum.GetValues(typeof(TrueFalseType))
                                .Cast<TrueFalseType>()
                                .ToDictionary(t => t.ToString(), t => t.GetDescription()));
        }

        public void Request(IRequestBuilder requestBuilder)
        {
            // Without a customer no request is made, which leaves the status null so that
            // EvaluateCondition returns true.
            if (this.InstanceProperties?.CustomerId == null)
            {
                return;
            }

            requestBuilder.Request(new DecisionEngineLogProviderArgs { CompanyId = this.InstanceProperties.CompanyId, CustomerId = this.InstanceProperties.CustomerId })
                        .Receive<DecisionEngineLogProviderResponse>(response =>
                        {
                            if (response != null)
                            {
                                this.CurrentRequiresRescoreFlagStatus = response.RequiresRescore;
                            }
                            else
                            {
                                this.CurrentRequiresRescoreFlagStatus = false;
                            }
                        });
        }
    }
}
