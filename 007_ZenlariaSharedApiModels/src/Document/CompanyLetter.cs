namespace Zenlaria.Shared.Api.Models.Document
{
    /// <summary>
    /// Represents a letter Template for a specific company
    /// </summary>
    public class CompanyLetter
    {
        public uint Id { get; set; }
        public uint CompanyId { get; set; }
        public string LetterMedium { get; set; }
        public string LetterType { get; set; }
        public string Title { get; set; }
        public string Subject { get; set; }
        public uint? TemplateId { get; set; }
        /// <summary>
        /// A null status means the letter's status is not set.
        /// </summary>
        public bool? Status { get; set; }
    }
}
