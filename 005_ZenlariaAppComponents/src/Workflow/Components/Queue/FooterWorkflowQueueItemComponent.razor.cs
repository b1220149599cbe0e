/*
 * Shows a single "Last Updated" line for a workflow queue item. OnInitialized chooses the date and
 * the user once. When no updating user is recorded, it uses the creation time and a localized
 * system-user label; otherwise it uses the status-update time and that user's name.
 * BuildRenderTree only prints the two stored values, so a later change to the WorkflowQueueItem
 * parameter is not reflected.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Queue {
    public class FooterWorkflowQueueItemComponent : ComponentBase
    {
        [Parameter]
        public WorkflowQueueItem WorkflowQueueItem { get; set; }

        [Inject]
        private IStringLocalizer<Lang> StringLocalizer { get; set; }

        private DateTime lastUpdatedDate;
        private string lastUpdatedUser = string.Empty;

        protected override void OnInitialized()
        {
            // A missing user id and an id of 0 are treated the same way, as an update made by the
            // system.
            if (!WorkflowQueueItem.LastUpdatedByUserId.HasValue || WorkflowQueueItem.LastUpdatedByUserId == 0)
            {
                this.lastUpdatedDate = WorkflowQueueItem.CreatedUTC;
                this.lastUpdatedUser = StringLocalizer["generic_system_user"];
            }
            else
            {
                this.lastUpdatedDate = WorkflowQueueItem.StatusUpdatedUTC;
                this.lastUpdatedUser = WorkflowQueueItem.LastUpdatedByUserName;
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "workflow-queue-item-row");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "widgets");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "k-colspan-4");
            builder.AddMarkupContent(6, "<b>Last Updated:</b> ");
            // ToLocalTime treats a value of Unspecified kind as UTC and converts it to the running
            // process's time zone; "g" gives the short date plus short time of the current
            // culture.
            builder.AddContent(7, this.lastUpdatedDate.ToLocalTime().ToString("g"));
            builder.AddContent(8, " By ");
            builder.AddContent(9, this.lastUpdatedUser);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
