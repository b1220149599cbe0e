/*
 * Shows a customer's documents in a Telerik grid and lets the user open any one of them from a
 * link icon in its row. BuildRenderTree wraps the grid in the shared card markup and passes
 * CustomerDocuments as the grid data and BuildGridColumns as its column definitions.
 * BuildGridColumns declares date, title and type columns bound by property name, plus a template
 * column whose icon calls GetDocument with that row's Id when clicked. GetDocument asks
 * IProfileProvider for the document's URL and passes it to the JavaScript function openDocument.
 * Display, set by OnInitializedAsync, switches the view from a spinner to the grid.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.CustomerPortal.Customer;

namespace Zenlaria.App.Components.CustomerPortal.Customer.Profile
{
    public class ProfileDocument : ComponentBase
    {
        #region Paramters

        [Parameter]
        public string ModeId { get; set; }

        [Parameter]
        public List<CustomerDocument> CustomerDocuments { get; set; }

        #endregion

        #region Injections

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        [Inject]
        private IProfileProvider ProfileProvider { get; set; }

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// True shows the document grid and false shows the spinner; it is set only in
        /// OnInitializedAsync.
        /// </summary>
        private bool Display { get; set; }

        #endregion

        #region Methods

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
            Display = true;
            StateHasChanged();
        }

        /// <summary>  
        /// The function is reponsible for getting document(<see cref="IProfileProvider.GetCustomerProfileDocumentUrl"/>) from API and giving control to JavaScript function(<see cref="IJSRuntime.InvokeVoidAsync"/>) to open it in a new tab using the <paramref name="documentId"/>.  
        /// </summary>   
        /// <param name="documentId">Document Id form customer documentation Provider.</param>
        private async Task GetDocument(uint documentId)
        {
            // The URL is awaited before the JavaScript call, so if the provider throws, the
            // exception leaves the click handler and openDocument is never called.
            string documentDataUrl = await ProfileProvider.GetCustomerProfileDocumentUrl(documentId);
            await JSRuntime.InvokeVoidAsync("openDocument", documentDataUrl);
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            const string scope = "b-t3wy9qitld";

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component");
            builder.AddAttribute(2, scope);
            if (Display)
            {
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "profile-component-card");
                builder.AddAttribute(5, scope);

                builder.OpenElement(6, "div");
                builder.AddAttribute(7, "class", "profile-component-card-content");
                builder.AddAttribute(8, scope);

                builder.OpenElement(9, "div");
                builder.AddAttribute(10, "fxFlex");
                builder.AddAttribute(11, scope);

                // Grid parameters are set by string name, so "Data", "Class" and "GridColumns"
                // must match the grid's parameter names exactly.
                builder.OpenComponent<TelerikGrid<CustomerDocument>>(12);
                builder.AddComponentParameter(13, "Data", CustomerDocuments);
                builder.AddComponentParameter(14, "Class", "profile-document-grid");
                // BuildGridColumns runs when the grid renders its columns, not at this point; its
                // sequence numbers start at 16, after the ones used here.
                builder.AddComponentParameter(15, "GridColumns", (RenderFragment)BuildGridColumns);
                builder.CloseComponent();

                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
            }
            else
            {
                // This sequence number, 42, is one above the highest number used in
                // BuildGridColumns.
                builder.AddMarkupContent(42, "<div class=\"fa-10x\" b-t3wy9qitld><i class=\"fas fa-spinner fa-spin\" b-t3wy9qitld></i></div>");
            }
            builder.CloseElement();
        }

        /// <summary>
        /// Each Field value is a CustomerDocument property name given as a string, so renaming a
        /// property requires updating the matching string here.
        /// </summary>
        private void BuildGridColumns(RenderTreeBuilder columns)
        {
            columns.OpenComponent<GridColumn>(16);
            columns.AddComponentParameter(17, "Field", "UploadDate");
            columns.AddComponentParameter(18, "Title", Lang["Date"].Value);
            // The format gives two-digit month, day and year separated by slashes.
            columns.AddComponentParameter(19, "DisplayFormat", "{0:MM/dd/yy}");
            columns.AddComponentParameter(20, "Width", "2rem");
            columns.CloseComponent();

            columns.AddMarkupContent(21, "\r\n                            ");

            columns.OpenComponent<GridColumn>(22);
            columns.AddComponentParameter(23, "Field", "DocumentTitle");
            columns.AddComponentParameter(24, "Title", Lang["Document"].Value);
            columns.AddComponentParameter(25, "Width", "5rem");
            columns.CloseComponent();

            columns.AddMarkupContent(26, "\r\n                            ");

            columns.OpenComponent<GridColumn>(27);
            columns.AddComponentParameter(28, "Field", "DocumentTypeName");
            columns.AddComponentParameter(29, "Title", Lang["Type"].Value);
            columns.AddComponentParameter(30, "Width", "4rem");
            columns.CloseComponent();

            columns.AddMarkupContent(31, "\r\n                            ");

            columns.OpenComponent<GridColumn>(32);
            columns.AddComponentParameter(33, "Field", "DocumentFilename");
            // The header text is empty, and the cell shows the Template's icon rather than the
            // file name stored in this field.
            columns.AddComponentParameter(34, "Title", "");
            columns.AddComponentParameter(35, "Width", "1rem");
            columns.AddComponentParameter(36, "Template", (RenderFragment<object>)(context => link =>
            {
                // The cast with as yields null if the row item is not a CustomerDocument, and a
                // click would then throw at document.Id; rows come from the Data list, which holds
                // CustomerDocument items.
                var document = context as CustomerDocument;

                link.OpenElement(37, "i");
                link.AddAttribute(38, "class", "fas fa-external-link-alt");
                // The lambda captures this row's document, so each icon opens its own document.
                // Passing this as the receiver makes the component re-render after the callback
                // finishes.
                link.AddAttribute(39, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => GetDocument(document.Id)));
                link.AddAttribute(40, "style", "cursor: pointer;");
                link.AddAttribute(41, "b-t3wy9qitld");
                link.CloseElement();
            }));
            columns.CloseComponent();
        }
        #endregion
    }
}
