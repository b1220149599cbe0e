namespace Zenlaria.Shared.Api.Models.SendEmail
{
    /// <summary>
    /// Name and address of one email sender or recipient.
    /// </summary>
    public class EmailContact
    {
        /// <summary>
        ///     User real name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Email Address
        /// </summary>
        public string EmailAddress { get; set; }
    }
}
