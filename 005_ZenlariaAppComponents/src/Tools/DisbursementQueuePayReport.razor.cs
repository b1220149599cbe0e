/*
 * Renders a review step for a batch of disbursement queue items: an optional list of batch
 * details, a read-only Telerik grid of the items, totals for distinct customers and summed
 * amounts, and process and cancel buttons. OnParametersSet recomputes the totals and sets the flag
 * that ShouldRender returns, so a parameter update only redraws when the items or batch info
 * warrant it. Processing sends the first item's partner id with every funding queue id to the loan
 * provider, then reports back through OnSuccess or OnError; cancelling only raises OnCancel.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.Tools
{
    public class DisbursementQueuePayReport : ComponentBase
    {
        /// <summary>
        /// Holds the hash of the last DisplayItems object the totals were computed for; it starts
        /// at zero, so the first parameter set normally computes them.
        /// </summary>
        private int displayItemsHash;
        private bool shouldRender;
        private DisbursmentPaymentBatchInfo? batchInfo;

        [Parameter]
        public EventCallback OnCancel { get; set; }

        [Parameter]
        public EventCallback OnSuccess { get; set; }

        [Parameter]
        public EventCallback<string> OnError { get; set; }

        [Parameter]
        public DisbursmentPaymentBatchInfo? DisburmentPaymentBatchInfo { get; set; }

        [Inject]
        IStringLocalizer<Lang> Localizer { get; set; } = default!;


        [Inject]
        ILoanProvider LoanProvider { get; set; } = default!;

        [Parameter]
        public IEnumerable<DisbursementQueueDisplayItem> DisplayItems { get; set; } = Enumerable.Empty<DisbursementQueueDisplayItem>();

        private int CustomerCount { get; set; }

        private decimal TotalAmount { get; set; }

        /// <summary>
        /// Fixed to en-US so "C2" gives dollar amounts with two decimals whatever the user's
        /// culture, e.g. 1234.5 becomes "$1,234.50".
        /// </summary>
        private System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");

        /// <summary>
        /// Used to prevent multiple submissions
        /// </summary>
        private bool IsProcessing { get; set; }

        /// <summary>
        /// Allow the framework to skip rendering if we don't need to.
        /// </summary>
        protected override bool ShouldRender()
        {
            // Blazor still performs the first render regardless of this value; later renders
            // happen only when OnParametersSet set the flag.
            return shouldRender;
        }

        protected override void OnParametersSet()
        {
            // Reset on each parameter update, so the flag only carries this update's decision.
            shouldRender = false;

            // For collections that do not override GetHashCode this is the object's identity hash,
            // so a new collection triggers a recompute but adding to or changing the same
            // collection in place does not.
            var thisHash = DisplayItems.GetHashCode();

            // only render as needed
            if (thisHash != displayItemsHash)
            {
                shouldRender = true;
                displayItemsHash = thisHash;

                // Counts distinct customer ids rather than rows, e.g. items for customers 7, 7 and
                // 9 give 2; an empty sequence gives 0 customers and a total of 0.
                CustomerCount = DisplayItems.Select(x => x.CustomerId).Distinct().Count();
                TotalAmount = DisplayItems.Sum(x => x.DisbursementAmount);
            }

            // DisbursmentPaymentBatchInfo does not override Equals, so this is a reference
            // comparison; when batchInfo is null the expression falls back to whether a batch info
            // parameter is present, so any non-null batch info forces a render.
            if (batchInfo?.Equals(DisburmentPaymentBatchInfo) ?? DisburmentPaymentBatchInfo is not null)
            {
                shouldRender = true;
            }
        }

        /// <summary>
        /// Sequence numbers are literal constants, so they stay the same whether or not the
        /// optional batch section is emitted, which keeps Blazor's diffing stable.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (DisburmentPaymentBatchInfo is not null)
            {
                builder.OpenElement(0, "dl");

                builder.OpenElement(1, "div");
                builder.OpenElement(2, "dt");
                builder.AddContent(3, Localizer["disbursementqueue_disbursementdate"].Value);
                builder.CloseElement();
                builder.OpenElement(4, "dd");
                builder.AddContent(5, DisburmentPaymentBatchInfo.DisbursementDate);
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(6, "div");
                builder.OpenElement(7, "dt");
                builder.AddContent(8, Localizer["disbursementqueue_partnername"].Value);
                builder.CloseElement();
                builder.OpenElement(9, "dd");
                builder.AddContent(10, DisburmentPaymentBatchInfo.PartnerName);
                builder.CloseElement();
                builder.CloseElement();

                builder.OpenElement(11, "div");
                builder.OpenElement(12, "dt");
                builder.AddContent(13, Localizer["disbursementqueue_paymentmethod"].Value);
                builder.CloseElement();
                builder.OpenElement(14, "dd");
                builder.AddContent(15, DisburmentPaymentBatchInfo.PaymentMethod);
                builder.CloseElement();
                builder.CloseElement();

                builder.CloseElement();
            }

            // Paging, sorting and filtering are all turned off, so every item is shown in the
            // order it was given.
            builder.OpenComponent<TelerikGrid<DisbursementQueueDisplayItem>>(16);
            builder.AddComponentParameter(17, "Data", DisplayItems);
            builder.AddComponentParameter(18, "Pageable", false);
            builder.AddComponentParameter(19, "Sortable", false);
            builder.AddComponentParameter(20, "FilterMode", GridFilterMode.None);
            builder.AddComponentParameter(21, "SelectionMode", GridSelectionMode.Multiple);
            builder.AddComponentParameter(22, "Class", "grid");
            builder.AddComponentParameter(23, "GridColumns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<GridColumn>(0);
                columns.AddComponentParameter(1, "Field", "PublicLoanId");
                columns.AddComponentParameter(2, "Title", Localizer["disbursementqueue_loan_header"].Value);
                // The grid passes each row as object, so the template casts it back to reach the
                // loan URL; links open in a new tab.
                columns.AddComponentParameter(3, "Template", (RenderFragment<object>)(context => cell =>
                {
                    var item = (DisbursementQueueDisplayItem)context;
                    cell.OpenElement(0, "a");
                    cell.AddAttribute(1, "href", item.LoanUrl);
                    cell.AddAttribute(2, "target", "_blank");
                    cell.AddContent(3, item.PublicLoanId);
                    cell.CloseElement();
                }));
                columns.CloseComponent();

                columns.OpenComponent<GridColumn>(4);
                columns.AddComponentParameter(5, "Field", "CustomerName");
                columns.AddComponentParameter(6, "Title", Localizer["disbursementqueue_customer_header"].Value);
                columns.AddComponentParameter(7, "Template", (RenderFragment<object>)(context => cell =>
                {
                    var item = (DisbursementQueueDisplayItem)context;
                    cell.OpenElement(0, "a");
                    cell.AddAttribute(1, "href", item.CustomerUrl);
                    cell.AddAttribute(2, "target", "_blank");
                    cell.AddContent(3, item.CustomerName);
                    cell.CloseElement();
                }));
                columns.CloseComponent();

                columns.OpenComponent<GridColumn>(8);
                columns.AddComponentParameter(9, "Field", "FundingQueueCreationDate");
                columns.AddComponentParameter(10, "Title", Localizer["disbursementqueue_fundingqueuecreatedate_header"].Value);
                columns.CloseComponent();

                columns.OpenComponent<GridColumn>(11);
                columns.AddComponentParameter(12, "Field", "DisbursementAmount");
                columns.AddComponentParameter(13, "Title", Localizer["disbursementqueue_disbursementamount_header"].Value);
                columns.AddComponentParameter(14, "Template", (RenderFragment<object>)(context => cell =>
                {
                    var item = (DisbursementQueueDisplayItem)context;
                    // Uses the same fixed culture as the total below, so row amounts and the total
                    // are formatted alike.
                    cell.AddContent(0, item.DisbursementAmount.ToString("C2", culture));
                }));
                columns.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenElement(24, "dl");

            builder.OpenElement(25, "div");
            builder.OpenElement(26, "dt");
            builder.AddContent(27, Localizer["disbursementqueue_totalcustomers"].Value);
            builder.CloseElement();
            builder.OpenElement(28, "dd");
            builder.AddContent(29, CustomerCount);
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(30, "div");
            builder.OpenElement(31, "dt");
            builder.AddContent(32, Localizer["disbursementqueue_totalamount"].Value);
            builder.CloseElement();
            builder.OpenElement(33, "dd");
            builder.AddContent(34, TotalAmount.ToString("C2", culture));
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();

            builder.OpenElement(35, "div");
            builder.AddAttribute(36, "style", "width: 100%;");
            builder.AddMarkupContent(37, "&nbsp;");
            builder.OpenElement(38, "div");
            builder.AddAttribute(39, "style", "float: right;");

            builder.OpenComponent<TelerikButton>(40);
            builder.AddComponentParameter(41, "ButtonType", ButtonType.Button);
            builder.AddComponentParameter(42, "Class", "btn btn-action btn-primary");
            // Disabled while a submission is running, working together with the guard at the top
            // of ProcessPayment.
            builder.AddComponentParameter(43, "Enabled", !IsProcessing);
            builder.AddComponentParameter(44, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ProcessPayment));
            builder.AddComponentParameter(45, "ChildContent", (RenderFragment)(content =>
            {
                content.AddContent(0, IsProcessing
                    ? Localizer["disbursementqueue_processingpayment"].Value
                    : Localizer["disbursementqueue_processpayment"].Value);
            }));
            builder.CloseComponent();

            builder.OpenComponent<TelerikButton>(46);
            builder.AddComponentParameter(47, "ButtonType", ButtonType.Button);
            builder.AddComponentParameter(48, "Class", "btn btn-action btn-cancel");
            builder.AddComponentParameter(49, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CancelPayment));
            builder.AddComponentParameter(50, "ChildContent", (RenderFragment)(content =>
            {
                content.AddContent(0, Localizer["generic_cancel_label"].Value);
            }));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Async void runs as a click handler, so any failure must be caught here; the try block
        /// turns every exception into an OnError call carrying its message.
        /// </summary>
        private async void ProcessPayment()
        {
            // Stops a second click from posting the batch again while the first post is still
            // awaiting the provider.
            if (IsProcessing)
            {
                return;
            }

            try
            {
                IsProcessing = true;

                // Only the first item's partner id is read; a null or empty DisplayItems throws
                // here, which the catch below reports through OnError.
                var partnerId = (DisplayItems?.FirstOrDefault()?.RetailPortalPartnerId) ?? throw new InvalidOperationException("Partner Id is required.");
                // Every displayed item's funding queue id goes into one batch post.
                var fundingQueueIds = DisplayItems.Select(x => x.LoanFundingQueueId).ToArray();

                await LoanProvider.PostPartnerPaymentBatch(partnerId, fundingQueueIds);
                await OnSuccess.InvokeAsync();
                // Reset only after OnSuccess finishes, so the button stays disabled while the
                // parent reacts to success.
                IsProcessing = false;
            }
            catch (Exception ex)
            {
                await OnError.InvokeAsync(ex.Message);
                // Reset after OnError so the user can retry the submission.
                IsProcessing = false;
            }
         }

        private async Task CancelPayment()
        {
            await OnCancel.InvokeAsync();
        }
    }

    /// <summary>
    /// Plain holder for the batch details shown above the grid; the constructor takes non-null
    /// strings, but the properties allow null later.
    /// </summary>
    public class DisbursmentPaymentBatchInfo
    {
        public DisbursmentPaymentBatchInfo(DateOnly disbursementDate,
            string partnerName, string paymentMethod)
        {
            DisbursementDate = disbursementDate;
            PartnerName = partnerName;
            PaymentMethod = paymentMethod;
        }

        public DateOnly DisbursementDate { get; set; }
        public string? PartnerName { get; set; }
        public string? PaymentMethod { get; set; }
    }
}
