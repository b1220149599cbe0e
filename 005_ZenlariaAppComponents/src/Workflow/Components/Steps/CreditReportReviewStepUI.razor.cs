/*
 * Runs a workflow step in which a user reviews a customer's credit report, marks five sections as
 * verified or not, and sees borrower figures derived from the report and the customer's expenses.
 * On initialization it subscribes to the component's save event, fills unset verification answers
 * with No, loads the customer, fetches the credit reports and expenses, computes totals, and then
 * raises OnClose. Each verification handler writes the Yes/No choice onto the component and
 * mirrors it in a local flag. Saving passes the component to the workflow step provider. Reloading
 * expenses recalculates all derived figures.
 */
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.Reports;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.Customer.Expenses;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Customer.Employer;
using Zenlaria.App.Components.Customer.Address;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Navigation;

namespace Zenlaria.App.Components.Workflow.Components.Steps
{
    public partial class CreditReportReviewStepUI : WorkflowComponentUIBase<CreditReportReviewStep>
    {
        private bool saving;
        private string alertNotes;
        private string recordsNotes;
        private string inquiriesNotes;
        private string tradelinesNotes;
        private string incomeExpenseNotes;
        private bool fraudAlertsVerified;
        private bool publicRecordsVerified;
        private bool inquiriesVerified;
        private bool tradelinesVerified;
        private bool incomeExpenseVerified;
        private CustomerModel customer;
        private List<Helper.DdlInt> reportTypes;
        /// <summary>
        /// Id of the credit report log currently chosen; set to the first log after each fetch and
        /// used by ViewCreditReport to find the log and request its report.
        /// </summary>
        private uint selectedReportId;
        private byte[] pdfSource;
        private string pdfTitle;
        private bool pdfVisible;
        private bool employersVisible;
        private bool expensesVisible;
        private bool rentMortgageVisible;
        private bool viewReportVisible;
        private CreditReport report;
        private List<AlertsSpecialMessage> alerts;
        /// <summary>
        /// The three totals are sums over non-excluded tradelines and are reset on every call to
        /// CalculateBorrowerTotals.
        /// </summary>
        private decimal highCreditTotal;
        private decimal paymentTotal;
        private decimal balanceTotal;
        /// <summary>
        /// A fraction, not a percentage; it keeps its previous value whenever the high credit total
        /// is zero.
        /// </summary>
        private decimal equityInCredit;
        private decimal debtToIncomeRatio;
        private decimal financialAbility;
        /// <summary>
        /// When true, GetFinancialAbility leaves the matching expense amount out of the deductions.
        /// </summary>
        private bool otherExpensesExempt;
        private bool rentMortgageExempt;
        /// <summary>
        /// Passed to GetCreditReports with the report type; it is true only when the component is
        /// set to pull credit automatically and has a nonzero provider id.
        /// </summary>
        private bool isAutoPull;

        [Parameter]
        public EventCallback OnClose { get; set; }
        [Inject]
        NavigationManager NavigationManager { get; set; }
        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }
        [Inject]
        private ICustomerService CustomerService { get; set; }
        [Inject]
        private IWorkflowMessageSender WorkflowEventSender { get; set; }
        [Inject]
        private IWorkflowStepProvider WorkflowStepProvider { get; set; }
        [Inject]
        private IProcessEventService ProcessEventService { get; set; }

        /// <summary>
        /// Defaults to TransUnion; LoadData reassigns it only for provider id 1, which gives the
        /// same value.
        /// </summary>
        private CreditReportType reportTypeSelected = CreditReportType.TransUnion;

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();

            // The handler stays attached to the component, so every save raised by the component
            // routes through OnSaveComponent.
            Component!.SaveComponent += OnSaveComponent;

            await LoadData();

            // OnClose is raised here, once loading has finished, rather than in response to a user
            // action.
            await OnClose.InvokeAsync();
        }

        private void OnSaveComponent(object? sender, EventArgs args)
        {
            // The whole component, including the verification answers set by the handlers below,
            // goes to the provider together with the process event service.
            WorkflowContext.WorkflowStepProvider.UpdateCreditReportReviewStepProperties(Component, ProcessEventService);
        }

        private async Task LoadData()
        {
            if (Component != null)
            {
                // Null answers are replaced with No so later reads and saves see an explicit
                // value.
                if (Component.FraudAlertsVerifiedType is null)
                {
                    Component.FraudAlertsVerifiedType = YesNoType.No;
                }

                if (Component.PublicRecordsVerifiedType is null)
                {
                    Component.PublicRecordsVerifiedType = YesNoType.No;
                }

                if (Component.InquiriesVerifiedType is null)
                {
                    Component.InquiriesVerifiedType = YesNoType.No;
                }

                if (Component.TradelinesVerifiedType is null)
                {
                    Component.TradelinesVerifiedType = YesNoType.No;
                }

                if (Component.IncomeExpenseVerifiedType is null)
                {
                    Component.IncomeExpenseVerifiedType = YesNoType.No;
                }
            }

            // Without InstanceProperties there is no company or customer id, so nothing loads and
            // reportTypes stays null.
            if (Component != null && Component.InstanceProperties != null)
            {
                reportTypes = new List<Helper.DdlInt>();

                // The drop-down offers a single option, TransUnion, with id 1.
                Helper.DdlInt transunion = new Helper.DdlInt()
                {
                    Id = 1,
                    Type = CreditReportType.TransUnion.ToString()
                };

                reportTypes.Add(transunion);

                // SetCustomerData must run first, because GetCustomer takes no id and returns the
                // customer set here.
                await CustomerService.SetCustomerData(Component.InstanceProperties.CustomerId, false, false);
                customer = await CustomerService.GetCustomer();

                // Both branches fetch reports the same way. The only difference is the isAutoPull
                // value, which is false when automatic pulling is off or the provider id is 0.
                if (Component.AutomaticallyPullCredit && Component.ProviderId != 0)
                {
                    if (Component.ProviderId == 1)
                    {
                        reportTypeSelected = CreditReportType.TransUnion;
                    }

                    isAutoPull = true;
                    await GetUpdatedCreditReports();
                }
                else
                {
                    isAutoPull = false;
                    await GetUpdatedCreditReports();
                }

                // More than five previous logs caps the drop-down at 175px. For example, six logs
                // give 175px, while five logs or a null list give auto.
                if (previousReports != null && previousReports.Count() > 5)
                {
                    DropdownHeight = "175px";
                }
                else
                {
                    DropdownHeight = "auto";
                }
            }
        }

        private async Task GetUpdatedCreditReports()
        {
            CreditReportResponse reportResponse = await CustomerService.GetCreditReports(Component.InstanceProperties.CompanyId,
                                                                    customer.Id, customer.StoreId,
                                                                    reportTypeSelected, isAutoPull);

            // Expenses must be loaded before CalculateBorrowerTotals, because the financial
            // ability and debt-to-income figures read them.
            expenses = await CustomerService.GetCustomerExpenses(Component.InstanceProperties.CompanyId, customer.Id);

            previousReports = reportResponse.CreditReportLogs;
            report = reportResponse.Report;
            alerts = report.AlertsSpecialMessages;
            publicRecords = report.PublicRecords;
            inquiries = report.Inquiries;
            scores = report.Scores;
            tradelines = report.Tradelines;

            CalculateBorrowerTotals();

            // The first log in the returned order becomes the default selection and PDF. With no
            // logs, the selection, PDF and view flag keep their earlier values.
            CreditReportLog? firstReport = previousReports.FirstOrDefault();

            if (firstReport != null)
            {
                selectedReportId = firstReport.Id;
                pdfSource = firstReport.Report;
                // Local time in month/day/year, 12-hour form with AM/PM, followed directly by the
                // report type in parentheses with no space.
                pdfTitle = (firstReport.ResponseTimestamp).ToLocalTime().ToString("MM/dd/yyyy hh:mm tt") + $"({firstReport.ReportType})";
                viewReportVisible = true;
            }
        }

        private async Task OnPdfDownload(PdfViewerDownloadEventArgs args)
        {

        }

        private async Task ViewCreditReport()
        {
            // The stored ReportType of the chosen log is cast to the enum and then back to int for
            // the request.
            CreditReportLog? chosenReport = previousReports.Where(x => x.Id == selectedReportId).FirstOrDefault();
            CreditReportType reportType = (CreditReportType)chosenReport.ReportType;

            report = await CustomerService.GetCreditReport(Component.InstanceProperties.CompanyId,
                                                            customer.Id, selectedReportId, (int)reportType);
            // Only alerts and public records are replaced from the newly fetched report.
            // Inquiries, scores, tradelines and the totals keep the values from the last
            // GetUpdatedCreditReports.
            alerts = report.AlertsSpecialMessages;
            publicRecords = report.PublicRecords;
            pdfVisible = true;
        }
        /// <summary>
        /// This and the next four handlers treat any value other than Yes, including null, as No.
        /// </summary>
        private void OnFraudAlertsVerificationValueChanged(YesNoType? value)
        {
            if (value == YesNoType.Yes)
            {
                Component!.FraudAlertsVerifiedType = YesNoType.Yes;
                fraudAlertsVerified = true;
            }
            else
            {
                Component!.FraudAlertsVerifiedType = YesNoType.No;
                fraudAlertsVerified = false;
            }
        }

        private void OnPublicRecordsVerificationValueChanged(YesNoType? value)
        {
            if (value == YesNoType.Yes)
            {
                Component!.PublicRecordsVerifiedType = YesNoType.Yes;
                publicRecordsVerified = true;
            }
            else
            {
                Component!.PublicRecordsVerifiedType = YesNoType.No;
                publicRecordsVerified = false;
            }
        }

        private void OnInquiriesVerificationValueChanged(YesNoType? value)
        {
            if (value == YesNoType.Yes)
            {
                Component!.InquiriesVerifiedType = YesNoType.Yes;
                inquiriesVerified = true;
            }
            else
            {
                Component!.InquiriesVerifiedType = YesNoType.No;
                inquiriesVerified = false;
            }
        }

        private void OnTradelinesVerificationValueChanged(YesNoType? value)
        {
            if (value == YesNoType.Yes)
            {
                Component!.TradelinesVerifiedType = YesNoType.Yes;
                tradelinesVerified = true;
            }
            else
            {
                Component!.TradelinesVerifiedType = YesNoType.No;
                tradelinesVerified = false;
            }
        }

        private void OnIncomeExpenseVerificationValueChanged(YesNoType? value)
        {
            if (value == YesNoType.Yes)
            {
                Component!.IncomeExpenseVerifiedType = YesNoType.Yes;
                incomeExpenseVerified = true;
            }
            else
            {
                Component!.IncomeExpenseVerifiedType = YesNoType.No;
                incomeExpenseVerified = false;
            }
        }

        private void CalculateBorrowerTotals()
        {
            highCreditTotal = 0;
            paymentTotal = 0;
            balanceTotal = 0;

            // Excluded tradelines are filtered out by the Where clause, and the inner check
            // repeats the same condition. For example, two included lines with high credit 1000
            // and 500 and balances 600 and 100 give totals of 1500 and 700.
            foreach (Tradeline tradeline in tradelines.Where(x => x.IsExcluded is false))
            {
                if (tradeline.IsExcluded == false)
                {
                    highCreditTotal += tradeline.HighCreditAmount;
                    paymentTotal += tradeline.PaymentAmount;
                    balanceTotal += tradeline.BalanceAmount;
                }
            }

            // Must follow the loop, because the payment total becomes the borrower expenses
            // deducted from income.
            GetFinancialAbility(paymentTotal);

            // Guards against division by zero. Continuing the example, (1500 - 700) / 1500 is
            // about 0.533.
            if (highCreditTotal > 0)
            {
                equityInCredit = (highCreditTotal - balanceTotal) / highCreditTotal;
            }

            // For example, payments of 75 against income of 3000 give a ratio of 0.025. With zero
            // income the previous ratio stays in place.
            if (expenses.TotalIncome > 0)
            {
                debtToIncomeRatio = paymentTotal / expenses.TotalIncome;
            }
        }

        /// <summary>
        /// Income minus the borrower's payments, other expenses and rent or mortgage, each of the
        /// last two skipped when exempt. For example, 3000 - 75 - 1000 - 900 = 1025, or 1925 when
        /// rent is exempt. The result can be negative.
        /// </summary>
        private void GetFinancialAbility(decimal borrowerExpenses)
        {
            decimal totalDeductions = 0;
            totalDeductions += borrowerExpenses;

            if (otherExpensesExempt is false)
            {
                totalDeductions += expenses.TotalExpenses;
            }

            if (rentMortgageExempt is false)
            {
                totalDeductions += expenses.RentMortgagePayments;
            }

            financialAbility = expenses.TotalIncome - totalDeductions;
        }

        /// <summary>
        /// These three methods only set display flags; the associated views read the flags.
        /// </summary>
        private void ViewEmployers()
        {
            employersVisible = true;
        }

        private void ViewExpenses()
        {
            expensesVisible = true;
        }

        private void ViewRentMortgage()
        {
            rentMortgageVisible = true;
        }

        /// <summary>
        /// Refetches expenses after they may have changed and reruns every total, including the
        /// tradeline sums, against the current tradelines.
        /// </summary>
        private async Task UpdateExpenses()
        {
            expenses = await CustomerService.GetCustomerExpenses(Component.InstanceProperties.CompanyId, customer.Id);
            CalculateBorrowerTotals();
        }
    }
}
