namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defined the signer of a loan signing.
    /// </summary>
    public class LoanSigningSigner
    {
        /// <summary>
        /// Defines the identifier of the signer of the loan signing transaction.
        /// </summary>
        public uint LoanSignerId { get; set; }

        /// <summary>
        /// Defines the name of signer.
        /// </summary>
        public string SignerType { get; set; } = string.Empty;

        /// <summary>
        /// Defines whether the <see cref="SignerType"/> has completed signing.
        /// </summary>
        public bool IsComplete { get; set; }

        /// <summary>
        /// Defines the date-time timestamp of when <see cref="SignerType"/> has completed signing.
        /// </summary>
        public DateTime? CompletedDateUTC { get; set; }
        
        /// <summary>
        /// Defines the type of document signed.
        /// </summary>
        public string? TransactionType { get; set; }
    }
}
