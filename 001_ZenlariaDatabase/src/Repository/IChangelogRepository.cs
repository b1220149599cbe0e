/*
 * Declares paged changelog queries that return a tuple of a total, the users involved and the
 * entries. One query targets a topic and record id, while the other spans an optional customer.
 * Both accept optional user and date-range filters.
 */
using System;
using System.Collections.Generic;
using Zenlaria.Database.Model;

namespace Zenlaria.Database.Repository
{
    public interface IChangelogRepository
    {
        (uint total, IEnumerable<User> users, IEnumerable<Changelog> results) GetChangelog(uint companyId, string topic, uint recordId
            , int page, int pageSize, uint? userId, DateTime? fromDate, DateTime? toDate);

        (uint total, IEnumerable<User> users, IEnumerable<Changelog> results) GetAggregateChangelog(uint companyId, uint? customerId
            , int page, int pageSize, uint? userId, DateTime? fromDate, DateTime? toDate, string topic);
    }
}
