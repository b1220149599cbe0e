/*
 * Lets a user attach military-status documents to a customer and tells the parent component when
 * the dialog closes. On initialization it loads the customer's existing military documents and
 * keeps the most recently uploaded one. Selected files that pass the extension and size checks are
 * read fully into memory and queued. Saving posts each queued file for the customer and then
 * invokes the parent callback with false, while cancelling invokes it with true.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Providers;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Document;

namespace Zenlaria.App.Components.Customer.General_Information
{
    public partial class CustInfoMilitaryComp : ComponentBase
    {

        /// <summary>
        /// 128 * 1024 * 1024 = 134,217,728 bytes, that is 128 MiB.
        /// </summary>
        private int? maxSize = 128 * 1024 * 1024;

        private string mimeTypes = "application/pdf, image/jpg, image/jpeg, image/tiff, image/png, application/vnd.openxmlformats-officedocument.wordprocessingml.document, application/vnd.openxmlformats-officedocument.spreadsheetml.sheet, text/plain, application/rtf, application/x-rtf, text/rtf, text/richtext, application/msword, application/doc, application/xml, text/xml, text/csv";

        private string hideUploadedFileListClass = string.Empty;

        private List<string> allowedExtensions = new List<string>()
        {
            ".pdf", ".jpg", ".jpeg", ".tiff", ".png", ".docx", ".xlsx", ".txt", ".rtf", ".xml", ".csv"
        };
        private bool isSaveButtonEnabled = false;

        [Parameter]
        public uint CustomerId { get; set; }

        [Parameter]
        public EventCallback<bool> ShowMilitaryStatusDialog { get; set; }

        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; } = null!;

        [Inject]
        private IDocumentProvider DocumentProvider { get; set; } = null!;

        public DateTime? StartDate { get; set; } = DateTime.UtcNow;

        public DateTime? EndDate { get; set; } = DateTime.UtcNow;

        private ExternalDocument? CurrentDocument { get; set; } = null!;

        /// <summary>
        /// Files accepted by OnSelectHandler are appended here across selections, and
        /// SaveUploadedFiles posts whatever the list holds.
        /// </summary>
        private List<UploadedDocument> UploadedDocuments { get; set; } = new List<UploadedDocument>();

        private TelerikFileSelect FileSelect { get; set; } = new TelerikFileSelect();
        protected override async Task OnInitializedAsync()
        {
            await UpdateDocuments();
        }

        private async Task UpdateDocuments()
        {
            var documents = await DocumentProvider.GetDocuments(CustomerId, ObjectMaster.Customer, ExternalDocumentType.Military, CancellationToken.None);

            // On a null or empty result, CurrentDocument keeps its previous value.
            if (documents != null && documents.Length > 0)
            {
                // Picks the newest document by UploadDate; on a tie the first in the returned
                // order wins, because OrderByDescending is a stable sort.
                CurrentDocument = documents.OrderByDescending(d => d.UploadDate).FirstOrDefault();
            }
        }

        private async Task ToggleLegalDialog(bool isCancelled)
        {
            // The bool tells the parent whether the dialog was cancelled: OnCancel passes true and
            // OnStatusSave passes false.
            await ShowMilitaryStatusDialog.InvokeAsync(isCancelled);
        }

        private async Task OnCancel()
        {
            await ToggleLegalDialog(true);
        }

        private async Task OnStatusSave()
        {
            // Saving finishes before the parent is told, so the callback runs only after every
            // post has completed; an exception from a post skips the callback.
            await SaveUploadedFiles();
            await ToggleLegalDialog(false);
        }

        private async Task OnSelectHandler(FileSelectEventArgs args)
        {
            // Reset first so the save button is enabled only when this selection adds at least one
            // acceptable file.
            isSaveButtonEnabled = false;

            foreach (var file in args.Files)
            {
                // Both checks are needed: InvalidExtension comes from the component, while the
                // list check compares case-insensitively, so ".PDF" passes. Files flagged for
                // size are excluded as well.
                if (!file.InvalidExtension && !file.InvalidMaxFileSize && FileSelect.AllowedExtensions.Contains(file.Extension, StringComparer.OrdinalIgnoreCase))
                {
                    // The whole stream is buffered into an array sized by its Length;
                    // ReadExactlyAsync throws EndOfStreamException if fewer bytes arrive.
                    byte[] bytes = new byte[file.Stream.Length];
                    await file.Stream.ReadExactlyAsync(bytes);

                    var doc = new UploadedDocument
                    {
                        Id = file.Id,
                        Extension = file.Extension,
                        Name = file.Name,
                        Stream = bytes
                    };

                    UploadedDocuments.Add(doc);
                    isSaveButtonEnabled = true;
                }
            }
        }

        private async Task SaveUploadedFiles()
        {
            foreach (var uploadedFile in UploadedDocuments)
            {
                // Extensions are checked again at save time with the same list and comparison as
                // on selection, and files that fail are skipped without notice.
                if (FileSelect.AllowedExtensions.Contains(uploadedFile.Extension, StringComparer.OrdinalIgnoreCase))
                {
                    // Posts run one at a time in list order, each awaited before the next starts.
                    await DocumentProvider.PostDocument(CustomerId, uploadedFile.Name, uploadedFile.Stream, ObjectMaster.Customer, ExternalDocumentType.Military, CancellationToken.None);
                }
            }
        }
    }
}
