/*
 * A full message: subject, one sender, arrays of to, cc, bcc and reply-to contacts, and arrays of
 * body parts and attachments.
 */
namespace Zenlaria.Shared.Api.Models.SendEmail
{
    public class SendEmailModel
    {
        public string Subject { get; set; }
        public EmailContact[] SendTo { get; set; }
        public EmailContact[] CourtesyCopy { get; set; }
        public EmailContact[] BlindCourtesyCopy { get; set; }
        public EmailContact SentFrom { get; set; }
        public EmailContact[] ReplyTo { get; set; }
        public EmailBody[] Body { get; set; }
        public EmailAttachment[] Attachments { get; set; }
    }
}
