/*
 * Supplies the state and handlers for the customer actions panel. OnInitializedAsync loads the
 * customer, the signed-in user and the customer details. It then builds the application dialog
 * header, reads store rules to decide which buttons show, and builds the quote page URL from an
 * encoded query. After that the flags change only through handlers: NewApplication opens the
 * application dialog, while the form inside it reports through ShowHideModal during submission and
 * ApplicationInitialSubmit with the outcome. Each handler toggles the shared loader and the
 * dialog, then re-renders.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Messaging;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Shared.Api.Models.Actions;
using Zenlaria.Shared.Api.Models.Application.V2;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Customer
{
    public partial class CustActionsComp : ComponentBase
    {
        /// <summary>
        /// The handlers call this without a null check, so an ancestor has to cascade a
        /// NotificationHandler.
        /// </summary>
        [CascadingParameter]
        public NotificationHandler MessageHandler { get; set; }
        [Inject]
        private ICustomerService CustomerService { get; set; }
        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }
        [Inject]
        private IRulesService RulesService { get; set; }
        [Inject]
        private IUserService UserService { get; set; }
        /// <summary>
        /// This is null when no customer was found, and in that case the header keeps only its
        /// prefix and no quote URL is built.
        /// </summary>
        private CustomerModel Customer { get; set; }

        private bool newApplicationVisible;
        private bool newAppButtonVisible;
        private bool quoteWindowVisible;
        private bool quoteButtonVisible;
        private string quoteWindowUrl;
        private bool loaderVisible;

        protected override async Task OnInitializedAsync()
        {

            Customer = await CustomerService.GetCustomer();
            User user = await UserService.GetUser();
            CustomerDetails customerDetails = await CustomerService.GetCustomerDetails(false, true);

            if (Customer != null)
            {
                // Casting to a nullable enum makes missing details or a missing type compare
                // unequal to Individual, which takes the first-name branch.
                if ((CustomerType?)customerDetails?.CustomerType == CustomerType.Individual)
                {
                    // With a birthdate this yields " - " plus the culture's short date, so the
                    // header ends "LastName - NINLast4  - date" with two spaces. Without a
                    // birthdate the part is empty.
                    string birthdate = Customer.Birthdate.HasValue ? " - " + Customer.Birthdate?.ToShortDateString() : string.Empty;

                    // This appends to the "New Application: " prefix, and it runs only once
                    // because initialization happens once per component instance.
                    NewLoanAppHeader += $"{Customer.LastName} - {Customer.NINLast4} {birthdate}";
                }
                else
                {
                    NewLoanAppHeader += Customer.FirstName;
                }
            }

            // A nonzero store on the signed-in user takes precedence. The customer's own store is
            // used only when the user's store is 0, and store 0 when no customer was found.
            uint storeId = user.StoreId != 0
                ? user.StoreId
                : Customer?.StoreId ?? 0;

            var rules = await RulesService.GetRuleValues(RulesService.CustomerRules(), storeId, 0, false);

            // Rules are matched by their integer values and the first match is used. A missing
            // rule or a null value leaves the button hidden.
            var newAppRule = rules.Where(x => (int)x.Rule == (int)Rule.CanResubmit).FirstOrDefault();

            if (newAppRule != null && newAppRule.Value != null)
            {
                // The rule value goes through Convert.ToBoolean, so it has to convert to a bool.
                // The button also needs an Individual customer, so null details keep it hidden.
                newAppButtonVisible = Convert.ToBoolean(newAppRule.Value) && (CustomerType?)customerDetails?.CustomerType == CustomerType.Individual;
            }

            var quoteRule = rules.Where(x => (int)x.Rule == (int)Rule.UsesIcashQuote).FirstOrDefault();

            if (quoteRule != null && quoteRule.Value != null)
            {
                quoteButtonVisible = Convert.ToBoolean(quoteRule.Value);
            }

            var url = CustomerService.GetLegacyLmsUrl();
            if (Customer != null)
            {
                // Only the customer id and quote=1 are passed, and they go through the service's
                // encoding before being placed in the query string.
                var query = await CustomerService.EncodeString($"cid={ Customer.Id }&quote=1", CancellationToken.None);

                // The result is the legacy base URL followed by "/loan/new.aspx?" and the encoded
                // query.
                quoteWindowUrl = $"{url}/loan/new.aspx?{query}";
            }
        }

        public NewApplicationContext ApplicationContext { get; set; } = new NewApplicationContext();

        public void ShowHideModal(NewApplicationResponse appResponse)
        {
            // The context is stored before the dialog is toggled, so the reopened form receives
            // the state the child returned.
            ApplicationContext = appResponse.ResponseApplicationContext;

            // Show means a submission is running, so the loader appears and the dialog hides. Any
            // other value hides the loader and reopens the dialog.
            if (appResponse.ShowHide == Zenlaria.Lms.Api.Enumeration.Notification.LoaderAction.Show)
            {
                MessageHandler.ZenlariaLoaderVisible("Submitting Application...", NotificationHandler.LoaderAction.Show);
                newApplicationVisible = false;
            }
            else
            {
                MessageHandler.ZenlariaLoaderVisible(string.Empty, NotificationHandler.LoaderAction.Hide);
                newApplicationVisible = true;
            }

            StateHasChanged();
        }

        public void ApplicationInitialSubmit(ApplicationInitialSubmitResponseModel submittedApp)
        {
            // The loader is hidden first so that it clears in both the error path and the success
            // path.
            MessageHandler.ZenlariaLoaderVisible(string.Empty, NotificationHandler.LoaderAction.Hide);

            if (submittedApp.IsError)
            {
                // On error the dialog reopens so the user can correct the form, and it is rendered
                // before the error message appears.
                newApplicationVisible = true;
                StateHasChanged();
                MessageHandler.ShowError(new Exception(submittedApp.ErrorMessage));
                return;
            }

            //close form, show message
            newApplicationVisible = false;
            StateHasChanged();
            // On success the dialog is already closed, and the notification appears at the bottom
            // right with a close button.
            MessageHandler.ShowSuccessNotification("Loan submitted to underwriting.", new NotificationHandler.NotificationSettings
            {
                VerticalPosition = NotificationVerticalPosition.Bottom,
                HorizontalPosition = NotificationHorizontalPosition.Right,
                MessageAnimationType = AnimationType.PushRight,
                ShowCloseButtonWithEvent = true
            });
        }

        private void NewApplication()
        {
            newApplicationVisible = true;
            StateHasChanged();
        }

        /// <summary>
        /// The prefix gets the customer part appended during initialization.
        /// </summary>
        private string NewLoanAppHeader { get; set; } = "New Application: ";
    }
}
