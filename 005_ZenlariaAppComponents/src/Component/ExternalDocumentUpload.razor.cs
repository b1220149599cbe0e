/*
 * Uploads documents picked in a Telerik file picker and attaches them to the record given by the
 * parameters. On first initialisation it can ask the document provider to set up a customer
 * request, using the workflow's loan application attachment. When files are picked, each valid
 * file is read into memory and posted through the document provider, then the parent is told once.
 * The render tree builds the picker and a hint showing the allowed extensions and the size limit,
 * both taken from the same fields the picker uses.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Workflow;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Document;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Api.Models.Workflow;
using Microsoft.Extensions.Localization;

#pragma warning disable CS1591

namespace Zenlaria.App.Components.Component
{
    public class ExternalDocumentUpload : ComponentBase
    {
        [Parameter]
        public bool AllowMultiple { get; set; }

        [Parameter]
        public uint RecordId { get; set; }

        [Parameter]
        public ObjectMaster RecordType { get; set; }

        [Parameter]
        public ExternalDocumentType DocumentType { get; set; }

        [Parameter]
        public CustomerRequestedDocumentStatus? RequestStatus { get; set; }

        [Parameter]
        public uint? RequestId { get; set; }

        [Parameter]
        public EventCallback OnUpload { get; set; }

        [Parameter]
        public bool HideUploadedFileList { get; set; }

        [Parameter]
        public WorkflowContext WorkflowContext { get; set; }

        [Parameter]
        public bool CreateCustomerRequestOnLoad { get; set; }

        [Inject] 
        private IDocumentProvider DocumentProvider { get; set; }

        [Inject] 
        private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }

        private TelerikFileSelect FileSelect { get; set; } = new();

        /// <summary>
        /// The limit is 128 × 1024 × 1024 bytes (128 MiB). Files over it are flagged by the picker,
        /// skipped in OnSelectHandler, and shown as 128MB in the hint.
        /// </summary>
        private int? maxSize = 128 * 1024 * 1024;
        /// <summary>
        /// These extensions are passed to the picker, checked again in OnSelectHandler, and listed
        /// upper-cased in the hint, so changing them changes all three.
        /// </summary>
        private List<string> allowedExtensions = new ()
        {
            ".pdf", ".jpg", ".jpeg", ".tiff", ".png", ".docx", ".xlsx", ".txt", ".rtf", ".xml", ".csv",
        };
        
        /// <summary>
        /// This is the picker's Accept value, which filters the browser's file dialog by MIME type.
        /// The extension list is what is checked in code.
        /// </summary>
        private string mimeTypes =
            "application/pdf, " +
            "image/jpg, image/jpeg, image/tiff, image/png, " +
            "application/vnd.openxmlformats-officedocument.wordprocessingml.document, " +
            "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet, " +
            "text/plain, " +
            "application/rtf, application/x-rtf, text/rtf, text/richtext, " +
            "application/msword, application/doc, " +
            "application/xml, text/xml, text/csv";

        private string hideUploadedFileListClass = string.Empty;
        
        protected override Task OnParametersSetAsync()
        {
            return base.OnParametersSetAsync();
        }
        
        protected override async Task OnInitializedAsync()
        {
            // hide the file list in the UI that is display-ing the existing attached files
            hideUploadedFileListClass = string.Empty;

            // The class is added to the wrapper div, so styling can hide the picker's own list of
            // chosen files.
            if (this.HideUploadedFileList)
                hideUploadedFileListClass = "hide-uploaded-file-list";

            // create a customer request to track documents if there is not already a request submitted/in review
            if (this.CreateCustomerRequestOnLoad)
            {
                // The attachment id is that of the first LoanApplicationId attachment point. It is
                // null when there is no workflow context or no such point.
                var attachmentId = this.WorkflowContext
                    ?.AttachmentPoints
                    .Where(item => item.AttachmentType == WorkflowAttachmentType.LoanApplicationId)
                    .FirstOrDefault()?
                    .AttachmentId;

                var customerReqestAlreadyExists = await this.DocumentProvider
                    .CreateCustomerRequestForExistingDocument(this.RecordId, 
                        attachmentId, 
                        this.DocumentType);

                // A true result raises OnUpload, so the parent can react as if a document had just
                // been uploaded.
                if (customerReqestAlreadyExists)
                    await this.OnUpload.InvokeAsync();
            }
            
            await base.OnInitializedAsync();
        }
        
        private async Task OnSelectHandler(FileSelectEventArgs args)
        {
            // Files flagged as too large are skipped without any message. The rest are read fully
            // into a buffer before their extension is checked.
            foreach (FileSelectFileInfo file in args.Files)
            {
                if (file.InvalidMaxFileSize)
                    continue;

                var buffer = new byte[file.Stream.Length];
                await file.Stream.ReadExactlyAsync(buffer);

                // The extension is checked against the captured picker's list, ignoring case.
                // Files with any other extension are dropped silently.
                if (this.FileSelect.AllowedExtensions.Contains(file.Extension, StringComparer.OrdinalIgnoreCase))
                {
                    if (RecordType == ObjectMaster.CustomerRequest)
                    {
                        // Only customer-request records with a status take this path. A missing
                        // RequestId is sent as 0. A customer-request record with no status falls
                        // through to the plain PostDocument call.
                        if (RequestStatus != null)
                        {
                            await DocumentProvider.PostCustomerRequestedDocument(
                                RecordId,
                                RequestId.GetValueOrDefault(),
                                DocumentType,
                                file.Name,
                                buffer,
                                RequestStatus.Value);

                            continue;
                        }         
                    }

                    await DocumentProvider.PostDocument(
                        RecordId,
                        file.Name,
                        buffer,
                        RecordType,
                        DocumentType);
                }
            }

            // OnUpload fires once per selection, even if every file was skipped.
            await OnUpload.InvokeAsync();
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            // When the list is not hidden, the class string ends in a trailing space, which does
            // no harm.
            builder.AddAttribute(1, "class", "external-document-upload " + hideUploadedFileListClass);
            builder.AddAttribute(2, "b-g8wmn4cttw");

            builder.OpenComponent<TelerikFileSelect>(3);
            builder.AddComponentParameter(4, "Accept", mimeTypes);
            builder.AddComponentParameter(5, "AllowedExtensions", allowedExtensions);
            builder.AddComponentParameter(6, "MaxFileSize", maxSize);
            builder.AddComponentParameter(7, "Multiple", AllowMultiple);
            builder.AddComponentParameter(8, "OnSelect",
                EventCallback.Factory.Create<FileSelectEventArgs>(this, OnSelectHandler));
            // The captured reference replaces the placeholder instance created at construction,
            // which OnSelectHandler then reads.
            builder.AddComponentReferenceCapture(9, value => FileSelect = (TelerikFileSelect)value);
            builder.CloseComponent();

            builder.AddMarkupContent(10, "\r\n    ");

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "k-form-hint");
            builder.AddAttribute(13, "b-g8wmn4cttw");
            builder.AddContent(14, ZenlariaLocalizer["external_documents_allowed_files"].Value);
            builder.AddContent(15, ": ");

            builder.OpenElement(16, "strong");
            builder.AddAttribute(17, "b-g8wmn4cttw");
            builder.AddContent(18, string.Join(", ", allowedExtensions).ToUpper());
            builder.CloseElement();

            builder.AddContent(19, " ");
            builder.AddContent(20, ZenlariaLocalizer["external_documents_up_to"].Value);
            builder.AddContent(21, " ");

            builder.OpenElement(22, "strong");
            builder.AddAttribute(23, "b-g8wmn4cttw");
            // Integer division turns 134217728 into 128. If maxSize were null, the text would be
            // empty.
            builder.AddContent(24, $"{maxSize / 1024 / 1024}");
            builder.AddContent(25, "MB");
            builder.CloseElement();

            builder.AddMarkupContent(26, ".\r\n    ");
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
