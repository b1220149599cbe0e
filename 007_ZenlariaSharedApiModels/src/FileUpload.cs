/*
 * Carries one uploaded file's name, size, content type and raw bytes, linked to a document request
 * id.
 */
namespace Zenlaria.Shared.Api.Models
{
    public class FileUpload
    {
        public uint DocumentRequestId { get; set; }
        public string FileName { get; set; }
        public long FileSize { get; set; }
        public string ContentType { get; set; }
        public byte[] FileData { get; set; }
    }
}
