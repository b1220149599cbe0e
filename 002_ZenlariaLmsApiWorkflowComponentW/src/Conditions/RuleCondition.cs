/*
 * Tests the value of a rule, chosen by RuleId and loaded for the instance's company and customer,
 * against a configured ConditionValue. Request registers a callback that stores the RuleValue
 * response, and EvaluateCondition compares afterwards; the condition fails while either side is
 * missing. RequestArguments builds the same RuleArgs on its own and returns null when the instance
 * lacks a customer or company.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Configuration;
    using Zenlaria.Abstractions;
    using Zenlaria.Shared.Workflow.Models;
    using Zenlaria.Shared.Workflow.Models.DataProviders;

    [Serializable]
    public class RuleCondition : WorkflowCondition, IWorkflowCondition, IRequestData
    {
        public RuleCondition()
        {
        }

        public uint RuleId { get; set; }

        public RuleValue RuleValue { get; set; }

        /// <summary>
        /// Compared with object.Equals, so the runtime types must match RuleValue.Value: a string
        /// "true" does not equal a boolean true.
        /// </summary>
        public object ConditionValue { get; set; }

        [OperatorFor(nameof(ConditionValue), WorkflowConditionOperators.Equals | WorkflowConditionOperators.NotEquals)]
        public WorkflowConditionOperators RuleOperator { get; set; }

        public override bool EvaluateCondition()
        {
            if (this.RuleValue == null)
            {
                return false;
            }

            if (this.ConditionValue == null)
            {
                return false;
            }

            var comparisonResult = this.ConditionValue.Equals(this.RuleValue.Value);

            // Any operator other than Equals inverts the comparison.
            return this.RuleOperator == WorkflowConditionOperators.Equals ? comparisonResult : !comparisonResult;
        }

        public RuleArgs RequestArguments()
        {
            if (this.InstanceProperties?.CustomerId == null)
            {
                return null;
            }

            if (this.InstanceProperties?.CompanyId == null)
            {
                return null;
            }

            return new RuleArgs
            {
                CompanyId = this.InstanceProperties.CompanyId,
                CustomerId = this.InstanceProperties.CustomerId,
                RuleId = this.RuleId
            };
        }

        public override async Task<Dictionary<string, string>> GetValues(IWorkflowDataAccessor accessor, uint companyId)
        {
            Dictionary<string, string> values;
            // Only rules whose RuleType is "boolean", compared case-insensitively, get a value
            // list, whose two entries each map a literal to itself.
            if (this.RuleValue != null && this.RuleValue.RuleType.ToLower().Equals("boolean"))
            {
                values = new Dictionary<string, string>
                {
                    { "true", "true" },
                    { "false", "false" },
                };
            }
            else
            {
                throw new NotImplementedException("Getting rule values for this type have not been implemented.");
            }

            return await Task.Run(() => values);
        }

        public void Request(IRequestBuilder requestBuilder)
        {
            _ = this.InstanceProperties.CustomerId;
            _ = this.InstanceProperties.CompanyId;

            requestBuilder.Request(new RuleArgs { CompanyId = this.InstanceProperties.CompanyId, CustomerId = this.InstanceProperties.CustomerId, RuleId = this.RuleId })
                        .Receive<RuleValue>(response =>
                        {
                            // A null response leaves RuleValue null, which makes EvaluateCondition
                            // return false.
                            this.RuleValue = response;
                        });
        }
    }
}
