/*
 * Carries front and back check images by name and bytes for a record, with MICR text, check,
 * routing and account numbers and the scan type.
 */
namespace Zenlaria.Shared.Api.Models.Document
{
    public class PostScannedDocumentRequest
    {
        public uint RecordId { get; set; }

        public string FrontImageName { get; set; } = string.Empty;
        public string? BackImageName { get; set; } = string.Empty;

        /// <summary>
        /// Each image array starts as a single zero byte, not empty.
        /// </summary>
        public byte[] FrontImageData { get; set; } = new[] { (byte)0x00 };
        public byte[]? BackImageData { get; set; } = new[] { (byte)0x00 };

        public string MicrData { get; set; }
        public string CheckNum { get; set; }
        public string RoutingkNum { get; set; }
        public string? AccountNum { get; set; }
        public Lms.Api.Enumeration.ScanType Scan_Type { get; set; }
    }
}
