using System.Text.Json.Serialization;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
	/// <summary>
	/// An information block containing generic user provided text.
	/// </summary>
	[Serializable]
	[WorkflowConfiguration("workflow_definition_component_block_generic_text", "An information block containing generic user provided text.")]
	public class GenericTextInformationBlock : WorkflowInformationBlock
	{
		/// <summary>
		/// Gets or sets the AdditionalText property.
		/// </summary>
		[ConfigurableProperty("workflow_definition_details_additional_text_header", ConfigurablePropertyDisplayType.TextBox)]
		public List<MultiLingualValue>? AdditionalText { get; set; } = [];
	}
}
