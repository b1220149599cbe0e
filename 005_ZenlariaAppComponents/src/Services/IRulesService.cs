/*
 * Declares rule lookups: CustomerRules and BlackBookRules return rule lists synchronously, and
 * GetRuleValues resolves a list of rules for a store into ZenlariaRule values.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Microsoft.Extensions.Configuration;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Shared.Api.Models.System;
using Microsoft.Extensions.Logging;
using MethodBase = System.Reflection.MethodBase;

namespace Zenlaria.App.Components.Services
{
    public interface IRulesService
    {
        /// <summary>
        /// loanModelId defaults to 0 when the caller does not give one.
        /// </summary>
        Task<List<ZenlariaRule>> GetRuleValues(List<Rule> rules, uint storeId, uint loanModelId = 0, bool forceRefresh = false);
        List<Rule> CustomerRules();
        List<Rule> BlackBookRules();
    }
}
