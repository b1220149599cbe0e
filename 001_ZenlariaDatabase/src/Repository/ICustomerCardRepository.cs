using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    /// <summary>
    /// Customer cards and their payment provider tokens.
    /// </summary>
    public interface ICustomerCardRepository
    {
        /// <summary>
        /// Retrieves a customer's card.
        /// </summary>
        /// <param name="companyId">Owner company of the customer.</param>
        /// <param name="customerCardId">Identifier of the card to retrieve.</param>
        /// <returns><c>null</c> if the identifier could not be found.  Otherwise a populated <see cref="CustomerCard"/> object.</returns>
        CustomerCard Get(uint companyId, uint customerCardId, bool getActiveCardOnly);

        /// <summary>
        /// Retrieves a customer's cards.
        /// </summary>
        /// <param name="companyId">Owner company of the customer.</param>
        /// <param name="customerId">Identifier of the customer.</param>
        /// <returns>An array of  <see cref="CustomerCard"/> objects if any records are found.  Otherwise <c>empty</c> if none can be found.</returns>
        CustomerCard[] GetByCustomerId(uint companyId, uint customerId, bool getActiveCardsOnly);

        /// <summary>
        /// Saves a customer profile card to the database.
        /// </summary>
        /// <param name="userId">User who is commiting the change.</param>
        /// <param name="customerCard">Customer card information to save.</param>
        /// <returns>Record id of the updated/created customer card record.</returns>
        uint Save(uint userId, CustomerCard customerCard);
        
        /// <summary>
        /// Save the card token to the database
        /// </summary>
        /// <param name="companyId">The company ID</param>
        /// <param name="customerId">The customer ID</param>
        /// <param name="cardId">The server side card ID</param>
        /// <param name="cardProvider">The payment profile ID</param>
        /// <param name="userId">The User ID</param>
        /// <param name="cardRefNum">The 3rd party card reference Number that represents the card</param>
        /// <returns>The customerCardProvider ID</returns>
        int SaveCardToken(uint companyId, uint customerId, uint cardId, uint cardProvider, uint userId, string cardRefNum);

        /// <summary>
        /// Checks to see if a card token has already been used for a paymmet provider
        /// </summary>
        /// <param name="companyId">The Company ID</param>
        /// <param name="customerId">The Customer ID</param>
        /// <param name="cardProviderId">The Payment Provider ID</param>
        /// <param name="cardToken">The token to check for</param>
        /// <returns>returns the cardId for the client payment method, or null if not found</returns>
        uint? DoesTokenAlreadyExist(uint companyId, uint customerId, uint cardProviderId, string cardToken);
    }
}
