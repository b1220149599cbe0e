/*
 * One attachment: file name, its data held as a string, and MIME type.
 */
namespace Zenlaria.Shared.Api.Models.SendEmail
{
    public class EmailAttachment
    {
        public string FileName { get; set; }
        public string FileData { get; set; }
        public string MimeType { get; set; }
    }
}
