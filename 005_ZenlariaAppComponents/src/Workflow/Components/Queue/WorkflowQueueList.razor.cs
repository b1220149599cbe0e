/*
 * Shows a paged list of workflow queue items that match FilterDetails. The list view loads each
 * page on demand through OnReadHandler, which asks IWorkflowProvider for just that page and then
 * switches between the list and a status message. Whenever the parent supplies parameters,
 * UpdateQueueItems sends the list view back to page 1 and rebinds it, which makes it read data
 * again. Appointment clicks are forwarded to the parent.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Telerik.Blazor.Components;
using Zenlaria.Lms.Api.OmniaSignaling;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Providers;

namespace Zenlaria.App.Components.Workflow.Components.Queue
{
	public partial class WorkflowQueueList
	{
		[Inject]
		private IStringLocalizer<Lang> Lang { get; set; } = default!;

		[Inject]
		private IWorkflowProvider WorkflowProvider { get; set; } = default!;

		private int pageSize = 10;
		private int currentPage = 1;
		private List<int?> pageSizes = new List<int?>() { 5, 10, 25, 100, 250, null };

		public bool ShowStatusMessage { get; set; } = true;
		public List<WorkflowQueueItem> Items { get; set; } = [];

		public bool ShowWorkflowList { get; set; }
		public bool UpdateStatusMessage { get; set; }

		private bool isLoading;

		private WorkflowQueueItem? slotsWindowQueueItem;

		[Parameter]
		public WorkflowQueueFilterOptions FilterDetails { get; set; }

		[Parameter]
		public uint UserId { get; set; }

		[Parameter]
		public WorkflowNavigator WorkflowNavigator { get; set; }

		[Parameter]
		public WorkflowNavigatorQueueSource QueueSource { get; set; }

		[Parameter]
		public EventCallback<WorkflowQueueItem> OnOpenAppointmentClicked { get; set; }

		protected TelerikListView<WorkflowQueueItem>? QueueListViewRef { get; set; }

		/// <summary>
		/// Page and page size come from the list view's request. Total gets the full match count so
		/// the pager can count pages: for example, 42 items at size 10 gives 5 pages.
		/// </summary>
		public async Task OnReadHandler(ListViewReadEventArgs args)
		{
			Console.WriteLine($"Queue List Data Requested: {args.Request}");
			
			var paginatedQueueItems = await WorkflowProvider.GetPaginatedWorkflowQueueItems(FilterDetails, args.Request.Page, args.Request.PageSize);

			args.Data = paginatedQueueItems.Items;
			args.Total = paginatedQueueItems.TotalItems;

			// An empty page hides the list and raises UpdateStatusMessage. This method never
			// clears that flag.
			if (paginatedQueueItems.Items.Any())
			{
				ShowWorkflowList = true;
				ShowStatusMessage = false;
			}
			else
			{
				ShowWorkflowList = false;
				ShowStatusMessage = true;
				UpdateStatusMessage = true;
			}
		}

		/// <summary>
		/// This runs on every parameter update, including the first. On the first call
		/// QueueListViewRef is still null, so only Items is cleared.
		/// </summary>
		protected override void OnParametersSet()
		{
			UpdateQueueItems();
		}

		protected async Task OpenAppointmentClicked(WorkflowQueueItem queueItem)
		{
			await OnOpenAppointmentClicked.InvokeAsync(queueItem);
		}

		/// <summary>
		/// This only records the new size and does not trigger a reload itself.
		/// </summary>
		private Task PageSizeChangedHandler(int newPageSize)
		{
			pageSize = newPageSize;

			return Task.CompletedTask;
		}

		private void UpdateQueueItems()
		{
			try
			{
				isLoading = true;

				Items.Clear();

				if (QueueListViewRef != null)
				{
					// The list goes back to page 1 before rebinding, so a narrower filter does not
					// ask for a page beyond the new total.
					this.QueueListViewRef.CurrentPage = 1;
					this.QueueListViewRef.Rebind();
				}
			}
			finally
			{
				isLoading = false;
			}
		}

	}
}
