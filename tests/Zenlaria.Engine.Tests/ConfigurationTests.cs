/*
 * Tests the workflow engine's configuration. A stored workflow definition, read with
 * WorkflowSerializationSettings, must survive a serialize and deserialize round trip with the same
 * component types and ids in the same order. A $type naming a type outside the workflow model must
 * make deserialization throw. Reflection-based discovery in WorkflowConfiguration must classify
 * the listed components and conditions by kind and leave out WorkflowHeader and RuleCondition.
 */
using Newtonsoft.Json;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using Workflow = Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Workflow;

namespace Zenlaria.Engine.Tests;

public class ConfigurationTests
{
    [Fact]
    public void Definition_RoundTripsThroughTheSerializationSettings()
    {
        // Definition 2 must hold exactly one DataVerificationStep, because the Single call below
        // throws on zero or several.
        var definition = new EngineHost().Data.Definitions.Single(d => d.Id == 2).ConfigurationJson;

        var workflow = JsonConvert.DeserializeObject<Workflow>(definition, new WorkflowSerializationSettings());
        // A fresh settings instance is used for each pass, so nothing carried in one settings
        // object can make the second read succeed.
        var again = JsonConvert.DeserializeObject<Workflow>(JsonConvert.SerializeObject(workflow, new WorkflowSerializationSettings()), new WorkflowSerializationSettings());

        // The comparison pairs each component's runtime type with its id and checks them in order,
        // so a component read back as a different subclass fails even when its id matches.
        Assert.Equal(workflow.WorkflowComponents.Select(c => (c.GetType(), c.DefinitionComponentId)), again.WorkflowComponents.Select(c => (c.GetType(), c.DefinitionComponentId)));
        Assert.IsType<ManualCheckVerification>(again.WorkflowComponents.OfType<DataVerificationStep>().Single().Verifications[0]);
    }

    [Theory]
    [InlineData("System.IO.FileInfo, System.IO.FileSystem")]
    [InlineData("NoSuchComponent")]
    public void Definition_WithAForeignType_IsRefused(string typeName)
    {
        // The JSON holds a single component whose $type is the given name, covering a real
        // framework type and a name that resolves to nothing.
        var json = "{\"WorkflowComponents\":[{\"$type\":\"" + typeName + "\"}]}";

        Assert.Throws<JsonSerializationException>(() => JsonConvert.DeserializeObject<Workflow>(json, new WorkflowSerializationSettings()));
    }

    [Fact]
    public void Configuration_DiscoversComponentsAndConditions()
    {
        var components = WorkflowConfiguration.GetComponentConfigurationInformation();
        var conditions = WorkflowConfiguration.GetConditions();

        Assert.Equal(WorkflowComponentType.Controller, components.Single(c => c.WorkflowComponent == typeof(ChecklistController)).WorkflowComponentType);
        Assert.Equal(WorkflowComponentType.Step, components.Single(c => c.WorkflowComponent == typeof(ChecklistStep)).WorkflowComponentType);
        Assert.Equal(WorkflowComponentType.InformationBlock, components.Single(c => c.WorkflowComponent == typeof(GenericTextInformationBlock)).WorkflowComponentType);
        Assert.Equal(WorkflowComponentType.Header, components.Single(c => c.WorkflowComponent == typeof(CustomerHeader)).WorkflowComponentType);
        Assert.Contains("AnswerValue", components.Single(c => c.WorkflowComponent == typeof(ChecklistStep)).PublishedProperties.Select(p => p.PropertyKey));
        // CustomerHeader is discovered as a Header while WorkflowHeader must not appear among the
        // configurable components at all.
        Assert.DoesNotContain(components, c => c.WorkflowComponent == typeof(WorkflowHeader));

        var stepStatus = conditions.Single(c => c.WorkflowCondition == typeof(StepStatusCondition));
        // The operators are compared as a combined flags value, so the property must offer exactly
        // Equals and NotEquals, neither fewer nor more.
        Assert.Equal(WorkflowConditionOperators.Equals | WorkflowConditionOperators.NotEquals, stepStatus.ConfigurableProperies.Single(p => p.PropertyName == nameof(StepStatusCondition.ExpectedStepStatusId)).ConditionOperators);
        Assert.DoesNotContain(conditions, c => c.WorkflowCondition == typeof(RuleCondition));
    }
}
