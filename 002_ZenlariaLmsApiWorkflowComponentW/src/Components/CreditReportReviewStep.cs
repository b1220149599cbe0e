/*
 * Holds the answers of a workflow step that checks five parts of a credit report: fraud alerts,
 * public records, inquiries, tradelines and income/expense, each as a nullable yes/no value. Each
 * answer is set through a property whose setter stores the value and then calls UpdateStep, so
 * every single change triggers that call. Status works out completion from the five answers alone.
 * The provider and automatic-pull settings are configuration fields and play no part in it.
 */
using System.Text.Json.Serialization;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.Application.V2.Enumeration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;

[Serializable]
[WorkflowConfiguration("Credit Report Review", "A step to verify credit/tradeline information.")]
public class CreditReportReviewStep : WorkflowStep
{
    /// <summary>
    /// Backing fields for the five answer properties; a null value counts the same as any non-Yes
    /// answer when Status is evaluated.
    /// </summary>
    private YesNoType? fraudAlertsVerifiedType;
    private YesNoType? publicRecordsVerifiedType;
    private YesNoType? inquiriesVerifiedType;
    private YesNoType? tradelinesVerifiedType;
    private YesNoType? incomeExpenseVerifiedType;

    [ConfigurableProperty("workflow_definition_provider_dropdown", ConfigurablePropertyDisplayType.DropDownList, ListEnumType = typeof(Provider))]
    public uint ProviderId { get; set; }

    [ConfigurableProperty("workflow_definition_automatically_pull_credit", ConfigurablePropertyDisplayType.CheckBox)]
    public bool AutomaticallyPullCredit { get; set; }

    [JsonIgnore]
    private YesNoType? creditVerified;

    public YesNoType? FraudAlertsVerifiedType
    {
        get => fraudAlertsVerifiedType;
        // The field is written before UpdateStep so that the call sees the new answer; the other
        // four setters keep the same order.
        set
        {
            fraudAlertsVerifiedType = value;
            UpdateStep();
        }
    }

    public YesNoType? PublicRecordsVerifiedType
    {
        get => publicRecordsVerifiedType;
        set
        {
            publicRecordsVerifiedType = value;
            UpdateStep();
        }
    }

    public YesNoType? InquiriesVerifiedType
    {
        get => inquiriesVerifiedType;
        set
        {
            inquiriesVerifiedType = value;
            UpdateStep();
        }
    }

    public YesNoType? TradelinesVerifiedType
    {
        get => tradelinesVerifiedType;
        set
        {
            tradelinesVerifiedType = value;
            UpdateStep();
        }
    }

    public YesNoType? IncomeExpenseVerifiedType
    {
        get => incomeExpenseVerifiedType;
        set
        {
            incomeExpenseVerifiedType = value;
            UpdateStep();
        }
    }

    public override WorkflowStepStatus Status
    {
        get
        {
            // All five must be exactly Yes. A null or any other value on even one of them, for
            // example four Yes answers with tradelines unset, yields Incomplete.
            if (FraudAlertsVerifiedType == YesNoType.Yes &&
                PublicRecordsVerifiedType == YesNoType.Yes &&
                InquiriesVerifiedType == YesNoType.Yes &&
                TradelinesVerifiedType == YesNoType.Yes &&
                IncomeExpenseVerifiedType == YesNoType.Yes)
            {
                return WorkflowStepStatus.Complete;
            }

            return WorkflowStepStatus.Incomplete;
        }
    }

    public bool InitialLoadComplete { get; set; }
}
