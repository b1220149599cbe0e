namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
   /// <summary>
   /// Defines the value and type of a rule.
   /// </summary>
    public class RuleValue
    {
        /// <summary>
        /// Defines the value of the rule.
        /// </summary>
        public object Value { get; set; } = new object();
        /// <summary>
        /// Defines the type of <see cref="Value"/>.
        /// </summary>
        public string RuleType { get; set; } = string.Empty;
    }
}
