namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    /// <summary>
    /// Defines the response of the customer application intent.
    /// </summary>
    public class ApplicationIntentResponse
    {
        /// <summary>
        /// Defines the application intent.
        /// </summary>
        public Lms.Api.Enumeration.LoanApplication.ApplicationIntent ApplicationIntent { get; set; }

        /// <summary>
        /// Default static instance of <see cref="ApplicationIntentResponse"/>.
        /// </summary>
        public static ApplicationIntentResponse Default { get; } = new();
    }
}
