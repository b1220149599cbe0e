using System.Threading.Tasks;
using Zenlaria.Shared.Api.Models.Communication;

namespace Zenlaria.App.Components.Providers;

/// <summary>
/// Interface for operations related to communication, including validation.
/// </summary>
public interface ICommunicationProvider
{
    /// <summary>
    /// Validates the available action for a provided email address and customer to initiate a correspondence.
    /// </summary>
    /// <param name="storeId">The store of the customer.</param>
    /// <param name="customerId">The customer ID.</param>
    /// <param name="emailAddress">Email address to validate.</param>
    /// <returns>Task representing the asynchronous operation, with the result of the email validation.</returns>
    Task<EmailValidationResult> ValidateEmail(uint storeId, uint customerId, string emailAddress);
}
