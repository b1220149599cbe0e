/*
 * Declares a single write that logs an email validation result for a customer and returns a uint.
 */
using System;

namespace Zenlaria.Database.Repository
{
    public interface ICommunicationRepository
    {
        uint SaveEmailValidationLog(uint companyId, uint userId, uint customerId, DateTime validatedOnUTC, string emailAddress, string validationResult);
    }
}
