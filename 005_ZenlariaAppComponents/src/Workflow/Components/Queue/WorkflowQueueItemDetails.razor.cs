/*
 * Renders one bold, localized label and a formatted value for each queue detail, skipping header
 * keys and entries without a SortOrder. FormatDetail chooses formatting by key: fixed en-US
 * currency, percentages, an integer id, or a generic fallback. Entries keyed as the public loan id
 * become links. Their target comes from the numeric hdrid detail, which OnParametersSet re-reads
 * on every parameter update.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Queue;

[SuppressMessage("ReSharper", "InconsistentNaming")]
public class WorkflowQueueItemDetails : ComponentBase
{
    /// <summary>
    /// BuildRenderTree renders nothing when this is null.
    /// </summary>
    [Parameter] public IEnumerable<WorkflowQueueDetail> WorkflowDetails { get; set; } = null!;

    [Inject]
    private NavigationManager NavigationManager { get; set; }

    private uint loanId = 0;
    
    /// <summary>
    /// The loan id is read again whenever the parameters are set, so the link follows the current
    /// details.
    /// </summary>
    protected override void OnParametersSet()
    {
        // Reset first so a details set without hdrid does not keep the previous loan's id; the
        // link then points at hid=0.
        loanId = 0;
        var loan = WorkflowDetails.Where(x => x.Key == "workflow_loanfundingcontroller_details_hdrid").FirstOrDefault();
        if (loan is not null)
        {
            if (loan.DecimalValue is not null)
            {
                // The cast truncates any fractional part of the decimal.
                loanId = (uint)(loan.DecimalValue.Value);
            }
        }
    }
    
    
    private static bool ShouldKeyBeLink(string value)
    {
        var keys = new string[] {
            "workflow_loanfundingcontroller_details_publicloanid","workflow_loanfundingcontroller_details_hdrid"
        };
        return keys.Contains(value);
    }

    private static string FormatDetail(WorkflowQueueDetail detail)
    {
        // Currency always uses en-US while the P formats use the current culture and multiply by
        // 100: 0.12345 under P3 shows 12.345 percent, 0.85 under P0 shows 85 percent. The fallback
        // tries date, then decimal, then a non-blank string, else N/A.
        return detail.Key switch
        {
            "workflow_loanfundingcontroller_details_loanamount" or "workflow_loanfundingcontroller_details_gmi" =>
                detail.DecimalValue is not null ? string.Format(new CultureInfo("en-US"), "{0:C2}", detail.DecimalValue) : "N/A",
            "workflow_loanfundingcontroller_details_gmipercent" =>
                detail.DecimalValue is not null ? string.Format("{0:P3}", detail.DecimalValue) : "N/A",
            "workflow_loanfundingcontroller_details_hdrid" =>
                detail.DecimalValue is not null ? ((uint)detail.DecimalValue.Value).ToString() : "N/A",
            "workflow_loanfundingcontroller_details_oppredictions" =>
                detail.DecimalValue is not null ? string.Format("{0:P0}", detail.DecimalValue) : "N/A",
            _ => detail.DatetimeValue is not null ? $"{detail.DatetimeValue}" : detail.DecimalValue is not null ? $"{detail.DecimalValue.Value}" : string.IsNullOrWhiteSpace(detail.StringValue) ? "N/A" : detail.StringValue
        };
    }

    [Inject]
    private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

    private string GetLoanLink()
    {
        // Root-relative path carrying the id taken from the hdrid detail, not from the linked
        // value.
        return $"/classic/loan/action?hid={loanId}";
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (WorkflowDetails is null)
        {
            return;
        }

        // Uses the same header key list as the parent, and additionally requires a SortOrder.
        var visibleDetails = WorkflowDetails
            .Where(x => !WorkflowDetailItems.QueueHeaderDetailItems.Contains(x.Key) && x.SortOrder.HasValue)
            .OrderBy(x => x.SortOrder);

        foreach (var detail in visibleDetails)
        {
            // Each loop iteration reuses sequence numbers 0 to 5; with no keys set, Blazor matches
            // the repeated rows by position.
            builder.OpenElement(0, "div");
            builder.OpenElement(1, "span");
            builder.AddAttribute(2, "style", "font-weight: bold; padding-right: 3px;");
            builder.AddContent(3, ZenlariaLocalizer[detail.Key].Value);
            builder.CloseElement();
            // Only this key becomes a link, and only when it has a string value; its target still
            // comes from loanId.
            if (detail.Key == "workflow_loanfundingcontroller_details_publicloanid" && detail.StringValue is not null)
            {
                builder.AddContent(4, CreateLink(FormatDetail(detail)));
            }
            else
            {
                builder.AddContent(5, FormatDetail(detail));
            }
            builder.CloseElement();
        }
    }

    /// <summary>
    /// Returns a fragment with its own sequence numbers, rendered inside the row where AddContent
    /// places it.
    /// </summary>
    private RenderFragment CreateLink(string value) => linkBuilder =>
    {
        linkBuilder.OpenElement(6, "a");
        linkBuilder.AddAttribute(7, "href", GetLoanLink());
        linkBuilder.AddContent(8, value);
        linkBuilder.CloseElement();
    };
}
