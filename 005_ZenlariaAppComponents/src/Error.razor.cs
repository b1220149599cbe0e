/*
 * Backs the error page shown with a caught exception. On initialization it sends the exception to
 * the error service, and a failure while logging is only written to the console. It then reads the
 * "Errors" configuration value and loads the current user. `display` is set last, so it becomes
 * true only after every step before it has finished.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Configuration;

using Zenlaria.Shared.Api.Models.User;


using Zenlaria.App.Components.Services;
using Telerik.FontIcons;

using Telerik.Blazor.Components;

namespace Zenlaria.App.Components
{
    public partial class Error
    {
        private const FontIcon FailIcon = (FontIcon)234;

        private bool display;
        private bool showDetailedErrors;
        private User user;

        [CascadingParameter]
        public string SessionId { get; set; }

        [Parameter]
        public Exception Exception { get; set; }

        [Inject]
        private IConfiguration Configuration { get; set; }

        protected override async Task OnInitializedAsync()
        {
            // Any exception from logging is caught here so that the rest of initialization still
            // runs.
            try
            {
                if (Exception != null)
                {
                    await ErrorService.LogError(Exception);
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine("Error logging exception from error page: " + ex.Message);
            }

            var Errors = Configuration.GetSection("Errors");
            // Detailed errors are turned on only when the value is exactly the string "true";
            // "True", "1" or a missing value leave them off.
            if (Errors != null && Errors.Value == "true")
            {
                showDetailedErrors = true;
            }

            user = await UserService.GetUser();

            // Set after the user is loaded so the page can check this flag before showing any
            // content.
            display = true;
        }

        [Inject]
        private IErrorService ErrorService { get; set; }

        [Inject]
        private IUserService UserService { get; set; }

    }
}
