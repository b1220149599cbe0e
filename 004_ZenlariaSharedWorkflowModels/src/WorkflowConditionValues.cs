namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// Represents origional and updated values to use for comparison
    /// </summary>
    public class WorkflowConditionValues
    {
        /// <summary>Initializes a new instance of the <see cref="WorkflowConditionValues" />.</summary>
        public WorkflowConditionValues()
        {
            // Every field starts non-null, so a default instance can be filled or serialized
            // without null checks.
            this.ConditionName = string.Empty;
            this.PropertyName = string.Empty;
            this.Values = new Dictionary<string, string>();
            this.SecondaryValues = new Dictionary<string, string>();
        }

        /// <summary>Initializes a new instance of the <see cref="WorkflowConditionValues" />.</summary>
        public WorkflowConditionValues(string conditionName, string propertyName, Dictionary<string, string> values)
        {
            // The values dictionary is stored by reference, not copied, so later changes by the
            // caller show through. SecondaryValues always starts empty.
            this.ConditionName = conditionName;
            this.PropertyName = propertyName;
            this.Values = values;
            this.SecondaryValues = new Dictionary<string, string>();
        }

        /// <summary>
        /// Represents the type of condition
        /// </summary>
        public string ConditionName { get; set; }

        /// <summary>
        /// Represents the propertyname we are checking against
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// Represents the values for comparison
        /// </summary>
        public Dictionary<string, string> Values { get; set; }

        /// <summary>
        /// Represents values for a secondary comparison
        /// </summary>
        public Dictionary<string, string> SecondaryValues { get; set; }
    }

}
