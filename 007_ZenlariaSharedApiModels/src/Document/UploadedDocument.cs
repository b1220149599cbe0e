namespace Zenlaria.Shared.Api.Models.Document
{
	/// <summary>
	/// A file chosen for upload, read whole into memory.
	/// </summary>
	public class UploadedDocument
	{
		public string Id { get; set; } = string.Empty;

		public string Name { get; set; } = string.Empty;

		public string Extension { get; set; } = string.Empty;

		public byte[] Stream { get; set; } = new byte[] { };
	}
}
