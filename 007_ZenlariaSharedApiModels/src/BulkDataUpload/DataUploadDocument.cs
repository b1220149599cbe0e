/*
 * Holds a named upload as raw bytes, both starting empty rather than null.
 */
namespace Zenlaria.Shared.Api.Models.BulkDataUpload
{
    public class DataUploadDocument
    {
        public string Name { get; set; } = string.Empty;
        public byte[] Stream { get; set; } = new byte[] { };

    }
}
