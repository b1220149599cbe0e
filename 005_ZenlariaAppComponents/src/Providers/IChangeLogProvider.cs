using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.ChangeLog;

namespace Zenlaria.App.Components.Providers;

/// <summary>
/// Provides methods for interacting with the change log.
/// </summary>
public interface IChangeLogProvider
{
    /// <summary>
    /// Gets the change log for a specific topic and record.
    /// </summary>
    /// <param name="topic">The topic of the change log.</param>
    /// <param name="recordId">The ID of the record.</param>
    /// <param name="page">The page of results to retrieve.</param>
    /// <param name="pageSize">The number of items to include per page.</param>
    /// <param name="userId">Optional. The ID of the user who made the change.</param>
    /// <param name="fromDate">Optional. The start date to filter change logs.</param>
    /// <param name="toDate">Optional. The end date to filter change logs.</param>
    /// <returns>The change log response.</returns>
    Task<Zenlaria.Shared.Api.Models.ChangeLog.ChangeLog> GetChangeLog(ChangeLogTopic topic, uint recordId, int page, int pageSize, uint? userId, DateTime? fromDate, DateTime? toDate);
    
    /// <summary>
    /// Gets the aggregate change log for all topics by customer.
    /// </summary>
    /// <param name="customerId">The ID of the customer that serves as the record id.</param>
    /// <param name="page">The page of results to retrieve.</param>
    /// <param name="pageSize">The number of items to include per page.</param>
    /// <param name="userId">Optional. The ID of the user who made the change.</param>
    /// <param name="fromDate">Optional. The start date to filter change logs.</param>
    /// <param name="toDate">Optional. The end date to filter change logs.</param>
    /// <param name="topic">The change log topics to filter.</param>
    /// <returns>The change log response.</returns>
    Task<Zenlaria.Shared.Api.Models.ChangeLog.ChangeLog> GetAggregateChangeLog(uint? customerId, int page, int pageSize, uint? userId, DateTime? fromDate, DateTime? toDate, ChangeLogTopic topic);
}
