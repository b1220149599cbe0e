using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Workflow.Models
{
    /// <summary>
    /// Result of the <see cref="WorkflowActionButton.FinishWorkflow"/> event.
    /// </summary>
    public class FinishWorkflowResult : IEventResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FinishWorkflowResult"/> class.
        /// </summary>
        /// <param name="isSuccessful">Value indicating whether or not the requested finish workflow
        ///     operation was successful.</param>
        /// <param name="errorMessage">Contains the error message that should be displayed if the
        ///     requested finish workflow operation failed.</param>
        /// <param name="statusMessage">Contains the message that should be displayed to the front
        ///     end user if the requested finish workflow operation succeeded.</param>
        public FinishWorkflowResult(bool isSuccessful, string? errorMessage = null, string? statusMessage = null)
        {
            // Null messages are stored as empty strings, so ErrorMessage and StatusMessage are
            // never null after construction.
            this.IsSuccessful = isSuccessful;
            this.ErrorMessage = errorMessage ?? string.Empty;
            this.StatusMessage = statusMessage ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not the requested finish workflow operation was successful.
        /// </summary>
        public bool IsSuccessful { get; set; }

        /// <summary>
        /// Gets or sets the error message that should be displayed if the requested finish operation failed.
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Gets or sets the message that should be displayed to the front end user if the requested finish
        /// workflow operation succeeded.
        /// </summary>
        public string StatusMessage { get; set; }

        /// <summary>
        /// Creates a <see cref="FinishWorkflowResult"/> where <see cref="IsSuccessful"/> is false, with the
        /// specified <paramref name="errorMessage"/>.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        /// <returns>A <see cref="FinishWorkflowResult"/> where <see cref="IsSuccessful"/> is false, with the
        ///     specified <paramref name="errorMessage" />.</returns>
        public static FinishWorkflowResult Error(string errorMessage)
        {
            // Only the error message is set; StatusMessage becomes empty.
            return new FinishWorkflowResult(false, errorMessage);
        }

        /// <summary>
        /// Creates a <see cref="FinishWorkflowResult"/> where <see cref="IsSuccessful"/> is true, with the specified
        /// <paramref name="statusMessage"/>.
        /// </summary>
        /// <param name="statusMessage">The status message.</param>
        /// <returns>A <see cref="FinishWorkflowResult"/> where <see cref="IsSuccessful"/> is true, with the specified
        ///     <paramref name="statusMessage" />.</returns>
        public static FinishWorkflowResult Success(string statusMessage)
        {
            // Named argument skips errorMessage so the text lands in StatusMessage; ErrorMessage
            // becomes empty.
            return new FinishWorkflowResult(true, statusMessage: statusMessage);
        }
    }
}
