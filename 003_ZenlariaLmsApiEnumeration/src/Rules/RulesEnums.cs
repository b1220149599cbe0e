/*
 * Declares the kinds of value a rule can hold, plus constant text options for choosing a call log
 * workflow, grouped in a nested static class.
 */
namespace Zenlaria.Lms.Api.Enumeration.Rules;

public enum RulesValueType
{
    String,
    Decimal,
    Integer,
    Date,
    Time,
    Datetime,
    Boolean,
    Days,
    Hours,
    TriFlag,
    SelList
}

public static class RuleSelectListValues
{
    public static class EnableCallLogWorkflows
    {
        public const string ClassicCallLog = "Classic Call Log";
        public const string CallLogWorkflowOnly = "Call Log Workflow";
        public const string ChooseCallLogType = "Choose Call Log Type";
    }
}
