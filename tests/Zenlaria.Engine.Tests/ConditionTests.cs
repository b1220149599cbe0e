/*
 * Evaluates workflow conditions on their own: AND and OR over constant children, step status and
 * step property checks against a one-step workflow, and rule and document-request conditions on a
 * workflow the EngineHost saves and reloads. Step conditions locate their step through
 * InstanceProperties.Workflow by DefinitionComponentId, so each test wires the instance to its
 * workflow before evaluating.
 */
using LmsApi;
using Serilog;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Document;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;
using Zenlaria.Shared.Workflow.Models;
using Workflow = Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Workflow;

namespace Zenlaria.Engine.Tests;

public class ConditionTests
{
    /// <summary>
    /// Null stands for a missing child condition, not for a condition that evaluates to null.
    /// </summary>
    private static IWorkflowCondition Of(bool? value) => value switch { true => new AlwaysTrue(), false => new AlwaysFalse(), null => null };

    /// <summary>
    /// The rows show neutral values: a missing child counts as true for AND and false for OR. So
    /// (null, null) gives AND true and OR false, and (null, true) gives true for both.
    /// </summary>
    [Theory]
    [InlineData(null, null, true, false)]
    [InlineData(true, null, true, true)]
    [InlineData(false, null, false, false)]
    [InlineData(null, true, true, true)]
    [InlineData(true, false, false, true)]
    [InlineData(false, false, false, false)]
    public void LogicalConditions_TreatMissingChildrenAsTheirNeutralValue(bool? first, bool? second, bool and, bool or)
    {
        Assert.Equal(and, new LogicalConditionAND { Condition1 = Of(first), Condition2 = Of(second) }.EvaluateCondition());
        Assert.Equal(or, new LogicalConditionOR { Condition1 = Of(first), Condition2 = Of(second) }.EvaluateCondition());
    }

    private static (WorkflowInstanceProperties Instance, ChecklistStep Step) ChecklistWorkflow(YesNoType? answer)
    {
        var step = new ChecklistStep();
        var workflow = new Workflow { WorkflowComponents = { step } };
        // The answer is set after the step is placed in the workflow, and the returned instance
        // points at that workflow so conditions can find the step.
        step.AnswerValue = answer;
        return (new WorkflowInstanceProperties { Workflow = workflow }, step);
    }

    /// <summary>
    /// Any answer completes a checklist step: Yes equals Complete, and No with NotEquals is false
    /// because No also completes it. Unanswered is not Complete, so NotEquals holds.
    /// </summary>
    [Theory]
    [InlineData(YesNoType.Yes, WorkflowConditionOperators.Equals, true)]
    [InlineData(null, WorkflowConditionOperators.Equals, false)]
    [InlineData(null, WorkflowConditionOperators.NotEquals, true)]
    [InlineData(YesNoType.No, WorkflowConditionOperators.NotEquals, false)]
    public void StepStatusCondition_ComparesTheStepsStatus(YesNoType? answer, WorkflowConditionOperators op, bool expected)
    {
        var (instance, step) = ChecklistWorkflow(answer);
        var condition = new StepStatusCondition { InstanceProperties = instance, DefinitionComponentId = step.DefinitionComponentId, ExpectedStepStatusId = WorkflowStepStatus.Complete.StatusId, StepStatusOperator = op };

        Assert.Equal(expected, condition.EvaluateCondition());
    }

    /// <summary>
    /// The property is named by its id and compared to the answer's string form, e.g. Yes against
    /// "Yes". An unanswered step with NotEquals "Yes" is false, so a missing value fails even a
    /// NotEquals comparison.
    /// </summary>
    [Theory]
    [InlineData(YesNoType.Yes, "Yes", WorkflowConditionOperators.Equals, true)]
    [InlineData(YesNoType.Yes, "No", WorkflowConditionOperators.NotEquals, true)]
    [InlineData(YesNoType.No, "No", WorkflowConditionOperators.Equals, true)]
    [InlineData(null, "Yes", WorkflowConditionOperators.NotEquals, false)]
    public void StepPropertyCondition_ComparesAPublishedValue(YesNoType? answer, string expectedValue, WorkflowConditionOperators op, bool expected)
    {
        var (instance, step) = ChecklistWorkflow(answer);
        var condition = new StepPropertyCondition { InstanceProperties = instance, DefinitionComponentId = step.DefinitionComponentId, ExpectedStepPropertyId = "AnswerValue", ExpectedStepPropertyValue = expectedValue, StepPropertyOperator = op };

        Assert.Equal(expected, condition.EvaluateCondition());
    }

    [Fact]
    public void StepPropertyCondition_NotEntered_IsTrueForAGenericStepWithNoValue()
    {
        var step = new GenericDataInputStep { GenericValue = null };
        var instance = new WorkflowInstanceProperties { Workflow = new Workflow { WorkflowComponents = { step } } };
        var condition = new StepPropertyCondition { InstanceProperties = instance, DefinitionComponentId = step.DefinitionComponentId, ExpectedStepPropertyId = "AnswerValue", StepPropertyOperator = WorkflowConditionOperators.NotEntered };

        // NotEntered holds for a generic step whose value is null, looked up under the same
        // AnswerValue id.
        Assert.True(condition.EvaluateCondition());
    }

    [Fact]
    public void StepConditions_AreFalseForAStepNotInTheWorkflow()
    {
        var (instance, _) = ChecklistWorkflow(YesNoType.Yes);

        // A fresh Guid matches no step in the workflow, and both condition kinds then evaluate to
        // false.
        Assert.False(new StepPropertyCondition { InstanceProperties = instance, DefinitionComponentId = Guid.NewGuid(), ExpectedStepPropertyId = "AnswerValue", ExpectedStepPropertyValue = "Yes" }.EvaluateCondition());
        Assert.False(new StepStatusCondition { InstanceProperties = instance, DefinitionComponentId = Guid.NewGuid(), StepStatusOperator = WorkflowConditionOperators.Equals }.EvaluateCondition());
    }

    [Fact]
    public async Task RuleAndDocumentRequestConditions_FollowTheStandInsRulesAndRequestedDocuments()
    {
        var host = new EngineHost();
        var id = await host.Create(1);
        var (scope, workflow) = await host.Load(id);
        var steps = workflow.WorkflowComponents.OfType<ChecklistStep>().ToList();
        // The first step is included only while the system rule is true. The second is included
        // only while a bank statement request exists.
        steps[0].InclusionCondition = new RuleCondition { RuleId = (uint)Rule.SystemRuleEnableRequestDocuments, RuleOperator = WorkflowConditionOperators.Equals, ConditionValue = true };
        steps[1].InclusionCondition = new DocumentRequestCondition { DocumentType = (uint)ExternalDocumentType.BankStatement, Operator = WorkflowConditionOperators.Contains };
        await workflow.Save(scope, Log.Logger, host.AdminId, "127.0.0.1");
        // Each call reloads the workflow, so inclusion is evaluated again against the current rule
        // and document records.
        async Task<bool[]> Included() => (await host.Load(id)).Workflow.WorkflowComponents.OfType<ChecklistStep>().Select(s => s.IsIncluded).ToArray();
        var rules = host.Store.Table<DocumentEndpoints.RuleRecord>("ruleValues");

        // Neither a rule record nor a request exists yet, so both steps are excluded.
        Assert.Equal(new[] { false, false }, await Included());
        // Save returns the new record's id, which is kept so the rule can be overwritten later.
        var rule = rules.Save(new DocumentEndpoints.RuleRecord { Name = nameof(Rule.SystemRuleEnableRequestDocuments), Value = true });
        DocumentEndpoints.Requested(host.Store).Save(new RequestedDocumentRecord { CustomerId = 1001, DocumentType = ExternalDocumentType.BankStatement, IsActive = true, Status = CustomerRequestedDocumentStatus.Requested });
        Assert.Equal(new[] { true, true }, await Included());
        // Saving with the same Id overwrites the rule as false. Only the first step drops out,
        // because the document request is still active.
        rules.Save(new DocumentEndpoints.RuleRecord { Id = rule, Name = nameof(Rule.SystemRuleEnableRequestDocuments), Value = false });
        Assert.Equal(new[] { false, true }, await Included());
    }
}
