/*
 * Renders the shared details of one workflow queue item. The item is passed in by the parent, and
 * its age in whole hours is worked out once, when the component is first initialized. Two button
 * handlers pass the same item back to the parent through callbacks, so the parent decides what
 * opening an appointment or a workflow does.
 */
using Microsoft.AspNetCore.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Shared.Workflow.Models;
using Telerik.Blazor.Components;
using Telerik.FontIcons;

namespace Zenlaria.App.Components.Workflow.Components.Queue
{
	public partial class WorkflowQueueCommonDataComponent : ComponentBase, IToggleableComponent
	{
		[Parameter]
		public WorkflowQueueItem WorkflowQueueItem { get; set; } = new WorkflowQueueItem();


		[Parameter]
		public EventCallback<WorkflowQueueItem> OnOpenCreateAppointment { get; set; }

		[Parameter]
		public EventCallback<WorkflowQueueItem> OnOpenWorkflow { get; set; }

		[Parameter]
		public string LockOwner { get; set; }

		[Parameter]
		public bool Enabled { get; set; } = true;

		private string commonSectionCssClass = string.Empty;

		/// <summary>
		/// The cast truncates, so an item created 25.9 hours ago shows 25. Because this is set only
		/// in OnInitialized, a later WorkflowQueueItem parameter does not refresh it.
		/// </summary>
		private int hoursSinceCreated;

		/// <summary>
		/// Get time since CreatedUTC in hours and set it to hoursSinceCreated for rendering after initialization.
		/// </summary>
		protected override void OnInitialized() =>
			hoursSinceCreated = (int)(DateTime.UtcNow - WorkflowQueueItem.CreatedUTC).TotalHours;

		/// <summary>
		/// Both handlers send the current WorkflowQueueItem instance to the parent's callback
		/// unchanged.
		/// </summary>
		private async Task OpenCreateAppointment()
		{
			await OnOpenCreateAppointment.InvokeAsync(WorkflowQueueItem);
		}
		private async Task OnOpenWorkflowClicked()
		{
			await OnOpenWorkflow.InvokeAsync(WorkflowQueueItem);
		}

	}
}
