/*
 * Condition operators as bit flags: each value is a distinct power of two, so several combine into
 * one value and can be tested with HasFlag or bitwise AND; for example Equals | Contains gives 5,
 * and None is 0.
 */
using System;
using System.ComponentModel;

namespace Zenlaria.Shared.Workflow.Models
{
    [Flags]
    public enum WorkflowConditionOperators
    {
        None = 0,

        [Description("workflow_condition_operator_equals")]
        Equals = 1,

        [Description("workflow_condition_operator_doesnotqual")]
        NotEquals = 2,

        [Description("workflow_condition_operator_contains")]
        Contains = 4,

        [Description("workflow_condition_operator_doesnotcontain")]
        DoesNotContain = 8,

        [Description("workflow_condition_operator_entered")]
        Entered = 16,

        [Description("workflow_condition_operator_notentered")]
        NotEntered = 32,

        [Description("workflow_condition_operator_regexmatch")]
        RegexMatch = 64,

        /// <summary>
        /// This and the three members after it carry no Description, unlike Equals through
        /// RegexMatch.
        /// </summary>
        IsEmptyString = 128,

        IsEqualsCaseInsensitiveString = 256,

        IsWithinDouble = 512,

        IsNotWithinDouble = 1024
    }
}
