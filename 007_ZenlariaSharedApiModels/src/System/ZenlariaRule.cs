/*
 * Pairs a rule enum with a loosely typed Value and reads it back through Convert. A null Value
 * gives false, an empty string, 0 or 0.00m. Other values go through Convert and can throw on
 * unconvertible input.
 */
using System;
using EnumValue = Zenlaria.Lms.Api.Enumeration.Rules.Rule;

namespace Zenlaria.Shared.Api.Models.System
{
    public class ZenlariaRule
    {
        public EnumValue Rule { get; set; }
        public object Value { get; set; }

        public bool Boolean()
        {
            if (this.Value == null) return false;
            return Convert.ToBoolean(this.Value);
        }

        public string String()
        {
            if (this.Value == null) return string.Empty;
            return Convert.ToString(this.Value) ?? string.Empty;
        }

        public DateTime DateTime()
        {
            // With no null check, a null Value makes Convert.ToDateTime return DateTime.MinValue.
            return Convert.ToDateTime(this.Value);
        }

        public int Integer()
        {
            if (this.Value == null) return 0;
            // A fractional double is rounded to even, so 2.5 gives 2 and 3.5 gives 4.
            return Convert.ToInt32(this.Value);
        }

        public decimal Decimal()
        {
            if (this.Value == null) return 0.00m;
            return Convert.ToDecimal(this.Value);
        }
    }
}
