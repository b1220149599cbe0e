/*
 * Routes to a page that checks the SFTP connection through the injected provider and renders a
 * DataUploadTool with localized header and prompt text, any connection error, an upload-enabled
 * flag and a size limit. OnInitialized sets Display and marks the layout as a Blazor page.
 * OnParametersSetAsync then turns a failed connection check into a localized ErrorMessage.
 * EnableUpload is derived from that message being empty, so the tool is disabled only when a
 * message was produced.
 */
namespace Zenlaria.App.Lms.Pages.Tools
{
    using System.Threading.Tasks;

    using Zenlaria.App.Components.Providers;
    using Zenlaria.App.Components.Tools;
    using Zenlaria.App.Lms.Shared;
    using Zenlaria.Shared.Api.Models.BulkDataUpload;

    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.Extensions.Localization;

    using Zenlaria.Shared.Api.Models.ResourceFiles;

    /// <summary>
    /// Represents a BulkDataUpload Page.
    /// </summary>
    [Route("/tools/bulkdataupload/")]
    public class BulkDataUpload() : ComponentBase
    {
        [Inject]
        private ISFTPDataProvider BulkDataProvider { get; set; }

        [Inject]
        private IStringLocalizer<Lang> Localizer { get; set; }

        [CascadingParameter]
        private MainLayout Layout { get; set; }

        /// <summary>
        /// The status error message.
        /// </summary>
        private string ErrorMessage { get; set; }

        /// <summary>
        /// Determines if the upload is enabled.
        /// </summary>
        private bool EnableUpload => string.IsNullOrEmpty(this.ErrorMessage);

        /// <summary>
        /// The MaxFileSize in bytes for our data upload control.
        /// </summary>
        private int MaxFileSize { get; set; } = 104857600;

        /// <summary>
        /// Gates rendering and stays false until OnInitialized runs, so nothing is built before
        /// then.
        /// </summary>
        private bool Display { get; set; }

        /// <inheritdoc />
        protected override void OnInitialized()
        {
            // Layout is a cascading parameter, so this needs an enclosing MainLayout; the loader
            // is shown and cleared around the synchronous setup.
            this.Layout.ShowLoader();
            base.OnInitialized();

            try
            {
                this.Layout.IsBlazorPage = true;
                this.Display = true;
            }
            finally
            {
                this.Layout.ClearLoader();
            }
        }

        /// <inheritdoc />
        protected override async Task OnParametersSetAsync()
        {
            var status = await this.BulkDataProvider.ValidateSFTPConnection();
            if (status != DataUploadStatus.Success)
            {
                // ErrorMessage is only assigned on failure and is not reset here when a later
                // check succeeds.
                this.ErrorMessage = this.SetStatusMessage(status);
            }
        }

        private string SetStatusMessage(DataUploadStatus status)
        {
            var statusMessage = string.Empty;
            // Statuses other than the two listed leave the message empty, which keeps EnableUpload
            // true.
            switch (status)
            {
                case DataUploadStatus.ConfigurationError:
                    statusMessage = this.Localizer["bulkdataupload_status_pswd"];
                    break;
                case DataUploadStatus.OtherError:
                    statusMessage = this.Localizer["bulkdataupload_status_general"];
                    break;
            }

            return statusMessage;
        }

        /// <inheritdoc />
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            if (this.Display)
            {
                // Sequence numbers are fixed constants so the renderer can match elements across
                // successive builds of this component.
                __builder.OpenComponent<DataUploadTool>(0);
                __builder.AddComponentParameter(1, "Header", (string)this.Localizer["bulk_data_upload_header"]);
                __builder.AddComponentParameter(2, "Prompt", (string)this.Localizer["bulkdataupload_prompt"]);
                __builder.AddComponentParameter(3, "ErrorMessage", this.ErrorMessage);
                __builder.AddComponentParameter(4, "EnableUpload", this.EnableUpload);
                // MaxFileSize defaults to 104857600 bytes, which is 100 × 1024 × 1024, or 100 MiB.
                __builder.AddComponentParameter(5, "MaxFileSize", this.MaxFileSize);
                __builder.CloseComponent();
            }
        }
    }
}
