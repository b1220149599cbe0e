/*
 * Holds an optional application id and a sandbox flag that defaults to false.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Bank
{
    public class OmniaPayBankInfo
    {
        public string? ApplicationId { get; set; }

        public bool IsSandbox { get; set; } = false;
    }
}
