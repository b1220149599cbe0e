/*
 * A Blazor upload panel whose render tree is built by hand and placed inside a LayoutView using
 * ComponentBaseLayout. The user picks several files in a Telerik file selector. Select reads each
 * accepted file fully into memory as a DataUploadDocument in ListOfUploads, and Remove drops
 * entries by file name. Submit sends each queued document through ISFTPDataProvider.Upload one at
 * a time, then resets the selector and the queue. Cancel resets both without uploading. The
 * selector is disabled while EnableUpload is false or an ErrorMessage is set.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;

using System.Diagnostics.CodeAnalysis;

using Telerik.Blazor.Components;

using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.BulkDataUpload;

namespace Zenlaria.App.Components.Tools
{
	[ExcludeFromCodeCoverage] // no business logic
	public class DataUploadTool : ComponentBase
	{
		[Parameter]
		public string? ErrorMessage { get; set; }

		[Parameter]
		public bool EnableUpload { get; set; } = true;

		[Parameter]
		public string? Header { get; set; }

		[Parameter]
		public string? Prompt { get; set; }

		[Parameter]
		public int MaxFileSize { get; set; } = 104857600;

		[Inject]
		private ISFTPDataProvider BulkDataProvider { get; set; } = null!;

		[Inject]
		private IStringLocalizer<Lang> Localizer { get; set; } = null!;

		/// <summary>
		/// The queue of documents waiting for Submit, each holding a full in-memory byte copy of
		/// its file. Entries are matched to the selector only by Name.
		/// </summary>
		private List<DataUploadDocument> ListOfUploads { get; set; } = new List<DataUploadDocument>();

		/// <summary>
		/// Set by the reference capture during render and used by ClearButton to empty the
		/// selector. It is null before the first render, so callers use ?.
		/// </summary>
		private TelerikFileSelect? Uploads { get; set; }

		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenComponent<LayoutView>(0);
			builder.AddComponentParameter(1, "Layout", typeof(ComponentBaseLayout));
			// The body is passed as a separate RenderFragment, so its sequence numbers in
			// BuildContent start again at 0.
			builder.AddAttribute(2, "ChildContent", (RenderFragment)BuildContent);
			builder.CloseComponent();
		}

		private void BuildContent(RenderTreeBuilder builder)
		{
			builder.OpenElement(0, "div");
			builder.AddAttribute(1, "class", "component");

			builder.OpenElement(2, "div");
			builder.AddAttribute(3, "class", "component-title");
			builder.OpenElement(4, "label");
			builder.OpenElement(5, "a");
			builder.AddAttribute(6, "href", "#");
			builder.AddContent(7, Header);
			builder.CloseElement();
			builder.CloseElement();
			builder.CloseElement();

			builder.OpenElement(8, "div");
			builder.AddAttribute(9, "class", "upload-container");

			builder.OpenElement(10, "div");
			builder.AddAttribute(11, "class", "prompt");
			builder.AddContent(12, Prompt);
			builder.CloseElement();

			builder.OpenComponent<TelerikFileSelect>(13);
			builder.AddComponentParameter(14, "Multiple", true);
			// Handlers are bound to this component, so the component re-renders after each one
			// runs. That re-render is how the Submit and Cancel buttons appear or disappear.
			builder.AddComponentParameter(15, "OnSelect", EventCallback.Factory.Create<FileSelectEventArgs>(this, Select));
			builder.AddComponentParameter(16, "OnRemove", EventCallback.Factory.Create<FileSelectEventArgs>(this, Remove));
			builder.AddComponentParameter(17, "MaxFileSize", (int?)MaxFileSize);
			// An error message blocks new selections even when EnableUpload is true.
			builder.AddComponentParameter(18, "Enabled", EnableUpload && ErrorMessage == null);
			builder.AddAttribute(19, "SelectFilesButtonTemplate", (RenderFragment)(template => template.AddContent(0, "Upload")));
			builder.AddComponentReferenceCapture(20, value => Uploads = (TelerikFileSelect)value);
			builder.CloseComponent();

			builder.OpenElement(21, "span");
			builder.AddAttribute(22, "class", "file-size-info");
			builder.AddContent(23, "Max File Size: ");
			// Integer division truncates: a limit of 1572864 bytes (1.5 MB) is shown as "1".
			builder.AddContent(24, $"{MaxFileSize / 1024 / 1024}");
			builder.AddContent(25, "MB");
			builder.CloseElement();

			// Submit and Cancel are shown only while at least one file is queued.
			if (ListOfUploads.Count > 0)
			{
				builder.OpenElement(26, "div");
				builder.AddAttribute(27, "class", "button-container");

				builder.OpenComponent<TelerikButton>(28);
				builder.AddComponentParameter(29, "ThemeColor", "primary");
				builder.AddComponentParameter(30, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, UploadButton));
				builder.AddAttribute(31, "ChildContent", (RenderFragment)(content => content.AddContent(0, "Submit")));
				builder.CloseComponent();

				builder.OpenComponent<TelerikButton>(32);
				builder.AddComponentParameter(33, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ClearButton));
				builder.AddAttribute(34, "ChildContent", (RenderFragment)(content => content.AddContent(0, "Cancel")));
				builder.CloseComponent();

				builder.CloseElement();
			}

			if (ErrorMessage != null)
			{
				builder.OpenElement(35, "div");
				builder.AddAttribute(36, "class", "error");
				builder.AddContent(37, ErrorMessage);
				builder.CloseElement();
			}

			builder.CloseElement();
			builder.CloseElement();
		}

		/// <summary>
		/// The selector flags files that are over MaxFileSize, and those files are skipped
		/// silently. Each accepted file is read fully into a buffer sized from Stream.Length.
		/// ReadExactlyAsync throws if the stream ends before the buffer is full.
		/// </summary>
		private async Task Select(FileSelectEventArgs args)
		{
			foreach (FileSelectFileInfo file in args.Files)
			{
				if (!file.InvalidMaxFileSize)
				{
					byte[] fileContents = new byte[file.Stream.Length];
					await file.Stream.ReadExactlyAsync(fileContents);
					DataUploadDocument doc = new()
					{
						Name = file.Name,
						Stream = fileContents
					};
					ListOfUploads.Add(doc);
				}
			}
		}

		private async Task UploadButton()
		{
			// The loop runs over a snapshot, so a Remove during an awaited upload cannot change
			// the list being enumerated. If Upload throws, the loop stops before the clear, and
			// the queue keeps every document.
			foreach (DataUploadDocument doc in ListOfUploads.ToList())
			{
				await BulkDataProvider.Upload(doc);
			}
			ClearButton();
			ListOfUploads.Clear();
		}

		private void ClearButton()
		{
			Uploads?.ClearFiles();
			ListOfUploads.Clear();
		}

		private void Remove(FileSelectEventArgs args)
		{
			foreach (FileSelectFileInfo file in args.Files)
			{
				// If two selected files share a name, the first queued document with that name is
				// removed, which may not be the one the user removed.
				DataUploadDocument? removedDoc = ListOfUploads.FirstOrDefault(f => f.Name == file.Name);

				if (removedDoc != null)
				{
					ListOfUploads.Remove(removedDoc);
				}
			}
		}
	}
}
