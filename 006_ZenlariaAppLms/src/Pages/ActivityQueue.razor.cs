/*
 * Shows a paged list of activity queue items that are fetched one page at a time. Initialization
 * loads the current user and stops with an exception when there is no company id; otherwise it
 * clears the layout's loader. The list view then calls OnReadHandler for each page it needs. That
 * handler passes the requested page and size to the queue service and returns the items and total
 * count. PageSizeChangedHandler keeps pageSize in step with the pager.
 */
using System.Collections.Generic;
using Telerik.Blazor.Components;
using Microsoft.AspNetCore.Components;
using Zenlaria.App.Lms.Shared;
using System.Threading.Tasks;
using Zenlaria.Shared.Api.Models.ResourceFiles;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Services;
using System;
using Zenlaria.Shared.Api.Models.ActivityQueue;

namespace Zenlaria.App.Lms.Pages
{
    [Route("/activity-queue")]
    public partial class ActivityQueue : ComponentBase
    {
        private List<uint> teamIds = new();
        [CascadingParameter] private MainLayout Layout { get; set; }
        [Inject] private IStringLocalizer<Lang> Lang { get; set; }
        [Inject] private IActivityQueueService ActivityQueueService { get; set; }
        [Inject] private IUserService UserService { get; set; }
        private TelerikListView<ActivityQueueItem>? QueueListViewRef { get; set; }
        private int pageSize = 10;
        /// <summary>
        /// The page sizes offered in the pager; the starting pageSize of 10 is one of them.
        /// </summary>
        private List<int?> pageSizes = new List<int?> { 5, 10, 25, 100, 250, null };
        private IEnumerable<ActivityQueueItem> items;


        protected override async Task OnInitializedAsync()
        {
            var user = await UserService.GetUser();

            // The exception leaves initialization before Layout.ClearLoader runs, so the loader
            // stays up for a user without a company.
            if (!user.CompanyId.HasValue)
            {
                throw new Exception("Could not retrieve company id.");
            }
            
            Layout.ClearLoader();

            await base.OnInitializedAsync();
        }

        private void PageSizeChangedHandler(int newPageSize)
        {
            pageSize = newPageSize;
        }
        
        private async Task OnReadHandler(ListViewReadEventArgs args)
        {
            Console.WriteLine("Queue List Data Requested: " + args.Request?.ToString());
            // The request's page number and size are cast to uint and passed straight through, so
            // the service decides which rows they cover.
            var data = await ActivityQueueService.GetQueueItems((uint)args.Request.Page, (uint)args.Request.PageSize);
            args.Data = data.Queue;
            // Total is the full item count, not the page count, so the list view can work out its
            // pages; for example, 42 items at size 10 gives 5 pages.
            args.Total = data.Count;
        }
        
        
    }

}
