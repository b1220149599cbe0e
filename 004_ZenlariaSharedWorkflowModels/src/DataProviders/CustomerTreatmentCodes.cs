namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Contains all the <see cref="TreatmentCode"/> instances associated with a customer's account.
    /// </summary>
    public class CustomerTreatmentCodes
    {
        /// <summary>
        /// Defines the treatment code information associated with a customer's account.
        /// </summary>
        public class TreatmentCode
        {
            /// <summary>
            /// Defines the identifier of the code.
            /// </summary>
            public uint OptionItemId { get; set; }
            /// <summary>
            /// Defines the timestamp when the code was applied onto the customer account.
            /// </summary>
            public DateTime AppliedOnUTC { get; set; }
        }

        /// <summary>
        /// Defines all the <see cref="TreatmentCode"/> instances associated with a customer's account.
        /// </summary>
        public List<TreatmentCode> TreatmentCodes { get; set; } = new List<TreatmentCode>();
    }
}
