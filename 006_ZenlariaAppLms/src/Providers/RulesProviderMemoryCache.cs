/*
 * Keeps rule lookups in memory for a limited time, scoped to a store and loan model, in two
 * independent static lists that the whole process shares and that one lock guards. One list holds
 * single rules keyed by rule, store and loan model. The other holds whole rule lists keyed by a
 * hash of their rule set plus store and loan model. Every Put and Get first drops expired entries.
 * Put then replaces any entry with the same key, and the new entry expires eight minutes later.
 * Get returns the match or null, and ClearCache empties both lists.
 */
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Lms.Providers;

public static class RulesProviderMemoryCache
{
    /// <summary>
    /// Stores one rule. An existing entry for the same rule, store and loan model is removed first,
    /// so each key has at most one entry and a repeated Put renews its expiry.
    /// </summary>
    public static void Put(Rule rule, uint storeId, uint loanModelId, ZenlariaRule zenlariaRule)
    {
        Console.WriteLine($"{DateTime.UtcNow.ToShortTimeString()}" + 
            $" RulesProvider.put(storeId={storeId}," +
            $" loanModelId={loanModelId}, rule={rule})");

        lock (cacheLock)
        {
            // The purge runs under the lock before matching, so an entry whose expiry is at or
            // before now is never matched or kept.
            singleRuleCacheItems.RemoveAll(x => x.ExpirationTime <= DateTime.UtcNow);

            var matchedSingle = singleRuleCacheItems.FirstOrDefault(x => 
                x.Rule == rule 
                    && x.StoreId == storeId 
                    && x.LoanModelId == loanModelId);

            if (matchedSingle is not null)
            {
                singleRuleCacheItems.Remove(matchedSingle);
            }

            singleRuleCacheItems.Add(new SingleRuleCacheItem(
                rule, storeId, loanModelId, zenlariaRule, GetExpiration()));
        }
    }

    /// <summary>
    /// Returns null on a miss, including when the stored entry has just expired.
    /// </summary>
    public static ZenlariaRule? Get(Rule rule, uint storeId, uint loanModelId)
    {
        Console.WriteLine($"{DateTime.UtcNow.ToShortTimeString()}" +
            $" RulesProvider.Get(storeId={storeId}," +
            $" loanModelId={loanModelId}, rule={rule})");

        lock (cacheLock)
        {
            singleRuleCacheItems.RemoveAll(x => x.ExpirationTime <= DateTime.UtcNow);

            var matchedSingle = singleRuleCacheItems.FirstOrDefault(x =>
                x.Rule == rule
                    && x.StoreId == storeId
                    && x.LoanModelId == loanModelId);

            return matchedSingle?.ZenlariaRule;
        }
    }

    /// <summary>
    /// The key hashes only the Rule values of the given rules, so the same rule set in any order
    /// maps to the same entry.
    /// </summary>
    public static void Put(uint storeId, 
        uint loanModelId, List<ZenlariaRule> zenlariaRules)
    {
        Console.WriteLine($"{DateTime.UtcNow.ToShortTimeString()}" +
            $" RulesProvider.put(storeId={storeId}," +
            $" loanModelId={loanModelId}, rulesCount={zenlariaRules.Count})");

        lock (cacheLock)
        {
            bulkRuleCacheItems.RemoveAll(x => x.ExpirationTime <= DateTime.UtcNow);

            uint ruleIdHash = GetRuleHash(zenlariaRules.Select(x => x.Rule));

            var matchedBulk = bulkRuleCacheItems.Where(x => 
                    x.RuleIdHash == ruleIdHash 
                    && x.StoreId == storeId 
                    && x.LoanModelId == loanModelId)?
                .FirstOrDefault();

            if (matchedBulk is not null)
            {
                bulkRuleCacheItems.Remove(matchedBulk);
            }

            bulkRuleCacheItems.Add(new BulkRuleCacheItems(
                ruleIdHash, storeId, loanModelId,
                zenlariaRules, GetExpiration()));
        }
    }

    /// <summary>
    /// Looks up with the same hash as the bulk Put, so rules passed in a different order still find
    /// the entry.
    /// </summary>
    public static List<ZenlariaRule>? Get(
        List<Rule> rules, uint storeId, uint loanModelId)
    {
        Console.WriteLine($"{DateTime.UtcNow.ToShortTimeString()}" +
            $" RulesProvider.Get(storeId={storeId}," +
            $" loanModelId={loanModelId}, rulesCount={rules.Count})");

        lock (cacheLock)
        {
            bulkRuleCacheItems.RemoveAll(x => x.ExpirationTime <= DateTime.UtcNow);


            var ruleIdHash = GetRuleHash(rules);

            var matchedBulk = bulkRuleCacheItems.Where(x =>
                    x.RuleIdHash == ruleIdHash
                        && x.StoreId == storeId
                        && x.LoanModelId == loanModelId)
                .Select(x => x.ZenlariaRules)
                .FirstOrDefault();

            // A miss is logged and returned as null.
            if (matchedBulk is null)
            {
                Console.WriteLine($"Could not find bulk cache for: ${ruleIdHash}: {storeId}, {loanModelId}");
                return null;
            }

            // Returns the list instance that was stored by Put.
            return matchedBulk;
        }
    }

    public static void ClearCache()
    {
        Console.WriteLine("RulesProvider.ClearCache");

        lock (cacheLock)
        {
            singleRuleCacheItems.Clear();
            bulkRuleCacheItems.Clear();
        }
    }


    /// <summary>
    /// These lists are read and written only inside lock (cacheLock).
    /// </summary>
    private static List<SingleRuleCacheItem> singleRuleCacheItems = new();
    private static List<BulkRuleCacheItems> bulkRuleCacheItems = new();
    private static readonly object cacheLock = new();


    /// <summary>
    /// Seeds the hash with the count, then folds in the sorted values with unsigned wrap-around
    /// arithmetic. Sorting makes the result independent of order, and duplicates still change it.
    /// For values 2 and 1 the seed is 2, and the sorted values [1,2] give 2*31+1=63, then
    /// 63*31+2=1955.
    /// </summary>
    private static uint GetRuleHash(IEnumerable<Rule> ruleIds)
    {
        uint hash = (uint)ruleIds.Count();
        foreach (uint rule in ruleIds.Cast<uint>().Order().ToArray())
        {
            hash = hash * 31 + rule;
        }

        return hash;
    }

    /// <summary>
    /// Every Put sets its entry to expire eight minutes after the time of the call.
    /// </summary>
    private static DateTime GetExpiration()
    {
        return DateTime.UtcNow.AddMinutes(8);
    }

    private record SingleRuleCacheItem(Rule Rule, uint StoreId, uint LoanModelId, 
        ZenlariaRule ZenlariaRule,  DateTime ExpirationTime);

    private record BulkRuleCacheItems(
        ulong RuleIdHash,
        uint StoreId,
        uint LoanModelId,
        List<ZenlariaRule> ZenlariaRules,
        DateTime ExpirationTime);
}
