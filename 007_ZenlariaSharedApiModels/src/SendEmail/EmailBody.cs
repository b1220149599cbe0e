/*
 * One body part as a MIME type and its string content.
 */
namespace Zenlaria.Shared.Api.Models.SendEmail
{
    public class EmailBody
    {
        public string MimeType { get; set; }

        public string Value { get; set; }
    }
}
