/*
 * Checks the class type of the loan attached to the workflow instance against an expected type.
 * Request registers a callback that fills SysLoanClassType from loan info looked up by the
 * instance's LoanId, and EvaluateCondition reads it afterwards. Without a loan or a response the
 * type is null, and the condition fails under either operator. The Any and OtherAssessment
 * settings stand for groups of types rather than single ones.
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
    [WorkflowConfiguration("workflow_definition_condition_name_system_loan_class_type", "Return true if the loan attached to the workflow is of the expected system loan class type.")]
    public class SysLoanClassTypeCondition : WorkflowCondition, IWorkflowCondition, IRequestData
    {
        [ConfigurableProperty("Loan Class Type", ConfigurablePropertyDisplayType.DropDownList)]
        public LoanClassType ExpectedSysLocalClassType { get; set; } = LoanClassType.Any;

        [OperatorFor(nameof(ExpectedSysLocalClassType), WorkflowConditionOperators.Equals | WorkflowConditionOperators.NotEquals)]
        public WorkflowConditionOperators SysLoanClassOperator { get; set; }

        /// <summary>
        /// Holds fetched state rather than configuration, and null means no loan data was loaded.
        /// </summary>
        public LoanClassType? SysLoanClassType { get; set; }

        public override bool EvaluateCondition()
        {
            if (this.SysLoanClassType == null)
            {
                return false;
            }

            bool isTypeEqual;

            // Any matches every loaded type, so Any with NotEquals always fails once a type is
            // present.
            if (this.ExpectedSysLocalClassType == LoanClassType.Any)
            {
                isTypeEqual = true;
            }
            else if (this.ExpectedSysLocalClassType == LoanClassType.OtherAssessment)
            {
                // OtherAssessment matches Assessment, Retention or Rehabilitation, so a Retention
                // loan passes under Equals and fails under NotEquals.
                isTypeEqual = new List<LoanClassType> { LoanClassType.Assessment, LoanClassType.Retention, LoanClassType.Rehabilitation }
                    .Contains(this.SysLoanClassType.Value);
            }
            else
            {
                isTypeEqual = this.ExpectedSysLocalClassType.Equals(this.SysLoanClassType);
            }

            // Any operator other than Equals inverts the match.
            return this.SysLoanClassOperator == WorkflowConditionOperators.Equals ? isTypeEqual : !isTypeEqual;
        }

        public override Task<Dictionary<string, string>> GetValues(IWorkflowDataAccessor accessor, uint companyId)
        {
            // One entry per LoanClassType member, with its name as key and its description as
            // value, the group values Any and OtherAssessment included.
            return Task.FromResult(Enum.GetValues(typeof(LoanClassType))
                                .Cast<LoanClassType>()
                                .ToDictionary(t => t.ToString(), t => t.GetDescription()));
        }

        public void Request(IRequestBuilder requestBuilder)
        {
            // TranshdrId is the same as the Loan Id
            if (this.InstanceProperties?.LoanId == null)
            {
                return;
            }

            requestBuilder.Request(new LoanInfoFromTransHdrArgs { TransHdrId = (uint)this.InstanceProperties.LoanId })
                        .Receive<LoanInfo>(response =>
                        {
                            // A null response clears SysLoanClassType, so a type from an earlier
                            // response does not carry over.
                            if (response == null)
                            {
                                this.SysLoanClassType = null;
                            }
                            else
                            {
                                this.SysLoanClassType = response.LoanClassType;
                            }
                        });
        }
    }
}
