/*
 * Groups a rule list with a store id and a loan model id. Rules is null until assigned.
 */
using System.Collections.Generic;

namespace Zenlaria.Shared.Api.Models.System
{
    public class ZenlariaRuleCache
    {
        public uint StoreId { get; set; }

        public uint LoanModelId { get; set; }

        public List<ZenlariaRule> Rules { get; set; }
    }
}
