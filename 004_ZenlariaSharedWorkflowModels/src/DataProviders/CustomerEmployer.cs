namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    using Zenlaria.Lms.Api.Enumeration;
    using Zenlaria.Lms.Api.Enumeration.Customer;

    /// <summary>
    /// Defines a customer's employer.
    /// </summary>
    public class CustomerEmployer
    {
        /// <summary>
        /// Defines the identifier
        /// </summary>
        public uint CustomerEmployerId { get; set; }
        /// <summary>
        /// Defines the employer name.
        /// </summary>
        public string EmployerName { get; set; } = string.Empty;
        /// <summary>
        /// Defines the identifier of the pay frequency applicable to the customer's <see cref="PayfrequencyName"/>.
        /// </summary>
        public uint PayfrequencyId { get; set; }
        /// <summary>
        /// Defines the pay frequency name.
        /// </summary>
        public string PayfrequencyName { get; set; } = string.Empty;
        /// <summary>
        /// Defines  the pay amount.
        /// </summary>
        public decimal? PayAmount { get; set; }
        /// <summary>
        /// Defines the last pay date.
        /// </summary>
        public DateTime? LastPayDate { get; set; }
        /// <summary>
        /// Defines the last pay stub date.
        /// </summary>
        public DateTime? LastPayStubDate { get; set; }
        /// <summary>
        /// Defines a <see cref="bool"/> value indicating whether the employer is primary or not.
        /// </summary>
        public bool IsPrimary { get; set; }
        /// <summary>
        /// Defines the customer's income type at the employer.
        /// </summary>
        public IncomeType IncomeType { get; set; }
    }
}
