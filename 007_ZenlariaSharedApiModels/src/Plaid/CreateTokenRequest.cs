namespace Zenlaria.Shared.Api.Models.Plaid
{
    /// <summary>
    /// Request to create a ach token
    /// </summary>
    public class CreateTokenRequest
    {
        /// <summary>
        /// The customer the token is for
        /// </summary>
        public int CustomerId { get; set; }
        /// <summary>
        /// The token from Plaid to generate
        /// </summary>
        public string PublicToken { get; set; }
    }
}
