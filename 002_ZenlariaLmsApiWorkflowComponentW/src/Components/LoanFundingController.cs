/*
 * Funds a loan as one step of a component workflow, and gathers the figures shown for that step in
 * the workflow queue. ConfigureComponent adds the default action items and binds each
 * denial-reason condition to the current instance properties, so it has to run before
 * GetDenialReasons can read this workflow's state. FinishWorkflow produces the outputs and then
 * asks the data accessor to fund the loan. It maps the returned status onto a workflow status, an
 * activity-log entry and a result. CloseWorkflowWithoutFinishing deactivates documents tied to the
 * workflow, and SaveDetails reads loan, customer, prediction and application data into keyed
 * queue-detail rows.
 */
using Serilog;
using Zenlaria.Lms.Api.Enumeration.LoanApplication;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models;
using Autofac;
using Zenlaria.Database.Model;
using Zenlaria.Database.Repository;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Lms.Api.Enumeration.Extensions;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Utility;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.ActionItems;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;
using Zenlaria.Shared.Api.Models.Loan;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;
using WorkflowStatus = Zenlaria.Shared.Workflow.Models.WorkflowStatus;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
    /// <summary>
    /// Workflow controller responsible for funding the loan.
    /// </summary>
    [Serializable]
    [WorkflowConfiguration("workflow_definition_type_loan_funding_controller", "workflow_definition_type_loan_funding_controller_description")]
    [WorkflowDetails("workflow_loanfundingcontroller_details_gmi")]
    [WorkflowDetails("workflow_loanfundingcontroller_details_gmipercent")]
    [WorkflowDetails("workflow_loanfundingcontroller_details_hdrid")]
    [WorkflowDetails("workflow_loanfundingcontroller_details_publicloanid")]
    [WorkflowDetails("workflow_loanfundingcontroller_details_loanamount")]
    [WorkflowDetails("workflow_loanfundingcontroller_details_loanmodel")]
    [WorkflowDetails("workflow_loanfundingcontroller_details_loanstore")]
    [WorkflowDetails("workflow_loanfundingcontroller_details_oppredictions")]
    [WorkflowDetails("workflow_loanfundingcontroller_details_application_intent")]
    public class LoanFundingController : WorkflowController, IProduceNOAADenialReasons
    {
        /// <summary>
        /// Pairs a denial reason id with an optional condition. A rule whose condition is null is
        /// always included by GetDenialReasons.
        /// </summary>
        [Serializable]
        public class DenialReasonRule
        {
            /// <summary>
            /// A denial reason based on a condition that needs to be met.
            /// </summary>
            public uint DenialReasonId { get; set; }
            /// <summary>
            /// The condition that needs to happen in order use this denial reason.
            /// </summary>
            public IWorkflowCondition Condition { get; set; }
        }

        /// <summary>
        /// Starts empty, so GetDenialReasons returns an empty array until rules are set. Conditions
        /// in this list only see workflow data after ConfigureComponent has bound them.
        /// </summary>
        public List<DenialReasonRule> NOAADenialReasonRules { get; set; } = new();

        public LoanFundingController()
        {
        }


        /// <summary>
        /// Adds the default action items, binds the denial-reason conditions, and then runs the
        /// base configuration after both steps.
        /// </summary>
        public override void ConfigureComponent()
        {
            // Defaults are added only when the list is empty, so a list that is already filled is
            // kept as it is and repeated calls add no duplicates.
            if (WorkflowActionItems.Count == 0)
            {
                WorkflowActionItems.Add(new CreateAppointmentActionItem(new AlwaysTrue()));
                WorkflowActionItems.Add(new WithdrawApplicationActionItem(new AlwaysTrue()));
                WorkflowActionItems.Add(new InitiateDenialActionItem(new AlwaysTrue()));
                // Document requests are offered only while the EnableRequestDocuments system rule
                // evaluates equal to true.
                WorkflowActionItems.Add(new RequestDocumentsActionItem(new RuleCondition { RuleId = (uint)SystemRule.EnableRequestDocuments, RuleOperator = WorkflowConditionOperators.Equals, ConditionValue = true }));
            }
            // Gives each condition the same InstanceProperties reference as this controller, so a
            // later EvaluateCondition call reads this workflow's data. Rules with no condition are
            // skipped here and always count as met.
            foreach (DenialReasonRule rule in NOAADenialReasonRules)
            {
                if (rule.Condition != null)
                {
                    rule.Condition.InstanceProperties = InstanceProperties;
                }
            }
            base.ConfigureComponent();
        }

        public override async Task<FinishWorkflowResult> FinishWorkflow(ILifetimeScope lifetimeScope, ILogger logger, string ipAddress)
        {
            // Outputs are produced before funding is attempted, so they exist even when FundLoan
            // reports a failure or throws.
            OnProduceOutputs();
            return await FundLoan(lifetimeScope, logger, ipAddress);
        }

        public override async Task<FinishWorkflowResult> CloseWorkflowWithoutFinishing(ILifetimeScope lifetimeScope, ILogger logger, string ipAddress)
        {
            // Without instance properties or a workflow id no documents are deactivated, but the
            // base close still runs and its result is returned.
            if (InstanceProperties != null)
            {
                if (InstanceProperties.WorkflowId.HasValue)
                {
                    var customerRepository = lifetimeScope.Resolve<ICustomerRepository>();
                    await customerRepository.DeactivateDocumentsTiedToWorkflow(InstanceProperties.WorkflowId.Value);
                }
            }
            return await base.CloseWorkflowWithoutFinishing(lifetimeScope, logger, ipAddress);
        }

        /// <inheritdoc/>
        public override List<WorkflowQueueDetail> SaveDetails(ILifetimeScope lifetimeScope, uint companyId, UserId userId)
        {
            // Stays empty and is returned as is when there are no instance properties or no
            // workflow id.
            List<WorkflowQueueDetail> workflowDetails = new List<WorkflowQueueDetail>();

            // If we do not have all we need to save the details, we abort.
            if (InstanceProperties != null && InstanceProperties.WorkflowId.HasValue)
            {
                ILoanRepository loanRepository = lifetimeScope.Resolve<ILoanRepository>();
                ILoanModelRepository loanModelRepository = lifetimeScope.Resolve<ILoanModelRepository>();
                IWorkflowRepository workflowRepository = lifetimeScope.Resolve<IWorkflowRepository>();
                ICustomerRiskPredictionsRepository predictionRepository = lifetimeScope.Resolve<ICustomerRiskPredictionsRepository>();
                IApplicationRepository applicationRepository = lifetimeScope.Resolve<IApplicationRepository>();

                decimal? customerTotalPay = null;
                uint? hdrId = null;
                string publicLoanId = null;
                decimal? loanAmount = null;
                decimal? GMIPercent = null;
                string loanModel = null;
                string loanStore = null;
                decimal? OPprediction = null;
                string applicationIntent = null;

                // A customer id of 0 counts as no customer. Total pay then stays null, so no GMI
                // percent is calculated later.
                if (InstanceProperties.CustomerId != 0)
                {
                    ICustomerEmployerRepository customerEmployerRepository = lifetimeScope.Resolve<ICustomerEmployerRepository>();
                    try
                    {
                        // An ArgumentException from the total-pay lookup is absorbed and total pay
                        // stays null, so the other details can still be gathered.
                        customerTotalPay = customerEmployerRepository.GetTotalPay(companyId, InstanceProperties.CustomerId);
                    }
                    catch (ArgumentException)
                    {
                        // Unable to Calculate the Employer's Total Pay, but we can continue to process the other details.
                        customerTotalPay = null;
                    }
                }

                if (InstanceProperties.LoanId.HasValue)
                {
                    // The loan id is used to load the transaction header. If no header comes back,
                    // every loan-based detail below stays null.
                    TransactionHeader transactionHeader = loanRepository.Get(InstanceProperties.LoanId.Value);
                    if (transactionHeader != null)
                    {
                        if (InstanceProperties.LoanId.HasValue)
                        {
                            // The header id detail is the same value as the workflow's loan id.
                            hdrId = InstanceProperties.LoanId.Value;
                            publicLoanId = loanRepository.GetPublicLoanId(InstanceProperties.LoanId.Value);
                        }
                        if (transactionHeader.PrincipalBalance.HasValue)
                        {
                            loanAmount = transactionHeader.PrincipalBalance.Value;
                            // The zero check keeps the division from throwing. For example, a
                            // principal of 500 and a total pay of 2000 give 0.25, which is stored
                            // as 0.250.
                            if (customerTotalPay.HasValue && customerTotalPay.Value != 0)
                            {
                                GMIPercent = Math.Round(transactionHeader.PrincipalBalance.Value / customerTotalPay.Value, 3, MidpointRounding.AwayFromZero);
                            }
                        }
                        // An id of 0 means no loan model is set, so no lookup is done. The same
                        // holds for the store id below.
                        if (transactionHeader.StoreLoanModelId != 0)
                        {
                            loanModel = loanModelRepository.Get(transactionHeader.StoreLoanModelId).LocalName;
                        }
                        if (transactionHeader.StoreId != 0)
                        {
                            loanStore = loanRepository.GetStore(transactionHeader.StoreId).StoreName;
                        }
                        // Stays null when no prediction exists for the customer. A stored value
                        // such as 0.8765 rounds away from zero to 0.877.
                        OPprediction = predictionRepository.GetLatestAIOntimePaymentPredictionsById(companyId, InstanceProperties.CustomerId)?.ProbabilityOfOntimePayment ?? null;
                        if (OPprediction.HasValue)
                        {
                            OPprediction = Math.Round(OPprediction.Value, 3, MidpointRounding.AwayFromZero);
                        }
                    }
                }

                if (InstanceProperties.WorkflowId != null)
                {
                    // The workflow id is captured once here and stamped on every detail row built
                    // below.
                    uint workflowId = InstanceProperties.WorkflowId.Value;
                    if (InstanceProperties.ApplicationId.HasValue)
                    {
                        Application application = applicationRepository.Get(companyId, InstanceProperties.ApplicationId.Value);

                        if (application != null)
                        {
                            // Filled only when the application id is set and the application is
                            // found. Otherwise the intent detail keeps a null string.
                            applicationIntent = application.ApplicationIntent.GetDescription();
                        }
                    }

                    // Only keys present in DisplayDetails become rows, and each dictionary value
                    // becomes that row's sort order. Keys not matched by a case are ignored, and
                    // values that stayed null are still written as rows.
                    if (Workflow?.DisplayDetails != null)
                    {
                        foreach (KeyValuePair<string, uint> workflowDetail in Workflow.DisplayDetails)
                        {
                            switch (workflowDetail.Key)
                            {
                                case "workflow_loanfundingcontroller_details_gmi":
                                    workflowDetails.Add(BuildDetail(workflowId, "workflow_loanfundingcontroller_details_gmi", workflowDetail.Value, decimalValue: customerTotalPay));
                                    break;
                                case "workflow_loanfundingcontroller_details_gmipercent":
                                    workflowDetails.Add(BuildDetail(workflowId, "workflow_loanfundingcontroller_details_gmipercent", workflowDetail.Value, decimalValue: GMIPercent));
                                    break;
                                case "workflow_loanfundingcontroller_details_hdrid":
                                    // The uint? header id converts implicitly to decimal?, so it
                                    // is stored in the decimal column.
                                    workflowDetails.Add(BuildDetail(workflowId, "workflow_loanfundingcontroller_details_hdrid", workflowDetail.Value, decimalValue: hdrId));
                                    break;
                                case "workflow_loanfundingcontroller_details_publicloanid":
                                    workflowDetails.Add(BuildDetail(workflowId, "workflow_loanfundingcontroller_details_publicloanid", workflowDetail.Value, stringValue: publicLoanId));
                                    break;
                                case "workflow_loanfundingcontroller_details_loanamount":
                                    workflowDetails.Add(BuildDetail(workflowId, "workflow_loanfundingcontroller_details_loanamount", workflowDetail.Value, decimalValue: loanAmount));
                                    break;
                                case "workflow_loanfundingcontroller_details_loanmodel":
                                    workflowDetails.Add(BuildDetail(workflowId, "workflow_loanfundingcontroller_details_loanmodel", workflowDetail.Value, stringValue: loanModel));
                                    break;
                                case "workflow_loanfundingcontroller_details_loanstore":
                                    workflowDetails.Add(BuildDetail(workflowId, "workflow_loanfundingcontroller_details_loanstore", workflowDetail.Value, stringValue: loanStore));
                                    break;
                                case "workflow_loanfundingcontroller_details_oppredictions":
                                    workflowDetails.Add(BuildDetail(workflowId, "workflow_loanfundingcontroller_details_oppredictions", workflowDetail.Value, decimalValue: OPprediction));
                                    break;
                                case "workflow_loanfundingcontroller_details_application_intent":
                                    workflowDetails.Add(BuildDetail(workflowId, "workflow_loanfundingcontroller_details_application_intent", workflowDetail.Value, stringValue: applicationIntent));
                                    break;
                            }
                        }
                    }
                    // The header id row is always present in a non-empty result. When the display
                    // configuration leaves it out, it is added with a null sort order, and its
                    // value can still be null.
                    if (!workflowDetails.Any(x => x.Key == "workflow_loanfundingcontroller_details_hdrid"))
                    {
                        workflowDetails.Add(BuildDetail(workflowId, "workflow_loanfundingcontroller_details_hdrid", null, decimalValue: hdrId));
                    }
                }
            }
            return workflowDetails;
        }

        /// <summary>
        /// Provide denial reason ids to the derived component of an <see cref="IWorkflowComponent"/>.
        /// </summary>
        /// <returns>An array of denial reason ids from the database for the given workflow denial reason flow.</returns>
        public uint[] GetDenialReasons()
        {
            // Keeps the rules whose condition is null or evaluates true, in list order, and keeps
            // duplicate ids. If ConfigureComponent has not run, conditions have not been bound to
            // this workflow's instance properties.
            var reasons = NOAADenialReasonRules.Where(x => x.Condition == null || x.Condition.EvaluateCondition()).Select(x => x.DenialReasonId);
            return reasons.ToArray();
        }

        /// <summary>
        /// Fills only the value column that the caller passes. The callers in this class pass a
        /// string or a decimal and never a date.
        /// </summary>
        private static WorkflowQueueDetail BuildDetail(uint workflowId, string workflowDetailKey, uint? sortOrder, string? stringValue = null, decimal? decimalValue = null, DateTime? dateTimeValue = null) =>
            new WorkflowQueueDetail
            {
                WorkflowId = workflowId,
                SortOrder = sortOrder,
                Key = workflowDetailKey,
                StringValue = stringValue,
                DecimalValue = decimalValue,
                DatetimeValue = dateTimeValue
            };

        /// <summary>
        /// Call veritec to fund the loan.
        /// </summary>
        /// <returns>A <see cref="FinishWorkflowResult"/> object based on the result of the operation.</returns>
        private async Task<FinishWorkflowResult> FundLoan(ILifetimeScope lifetimeScope, ILogger logger, string ipAddress)
        {
            // Without a workflow or its instance properties, nothing is attempted and the plain
            // failure at the end is returned.
            if (Workflow != null && Workflow.InstanceProperties != null)
            {
                // This throw happens before the try block, so it reaches the caller instead of
                // becoming a failed result.
                if (DataAccessor == null)
                {
                    throw new InvalidOperationException("No data accessor configured for workflow.");
                }
                // A workflow that is already closed is refused, so a finished funding is not
                // repeated.
                if (Workflow.InstanceProperties.WorkflowStatus.IsClosed)
                {
                    return new FinishWorkflowResult(false, "workflow_common_finish_error_alreadyfinished");
                }

                // Funding needs a loan id, and this check also lets the catch block below read
                // LoanId.Value.
                if (!Workflow.InstanceProperties.LoanId.HasValue)
                {
                    return new FinishWorkflowResult(false, "workflow_loanfundingcontroller_finish_error_noloan");
                }

                try
                {
                    LoanFundingResult result = await DataAccessor.FundLoan(Workflow.InstanceProperties.LoanId.Value);

                    // A nonzero loan id in the result is attached as a transaction header
                    // attachment point. This happens before the status is checked, so it applies
                    // on failure statuses too.
                    if (result.LoanId.HasValue)
                    {
                        if (result.LoanId.Value != 0)
                        {
                            Workflow.InstanceProperties.AppendAttachmentPoint(
                                WorkflowAttachmentType.TransactionHeaderId,
                                result.LoanId.Value,
                                0);
                        }
                    }

                    // Success, already funded and pending signature count as successful finishes.
                    // Expired and failed funding count as failures, and any other status falls
                    // through to the base finish.
                    switch (result.FundLoanResultStatus)
                    {
                        case FundLoanResultStatus.Success:
                            Workflow.InstanceProperties.WorkflowStatus = WorkflowStatus.LoanFundingStatuses.LoanApprovedForFunding;
                            return new FinishWorkflowResult(true, null, "workflow_loanfunding_finish_approvedforfunding");
                        // The workflow status is left unchanged here, and only an activity log
                        // entry records the expiry.
                        case FundLoanResultStatus.LoanExpired:
                            DataAccessor.AddActivityLog(Workflow.Id, Workflow.InstanceProperties.CompanyId, DateTime.UtcNow, null, null, string.Empty, ActivityCategory.FundingActivity, "Funding Failed - Loan reached final expiration.", ipAddress);
                            return new FinishWorkflowResult(false, "workflow_loanfunding_finish_loanexpirederror");
                        case FundLoanResultStatus.LoanAlreadyFunded:
                            // A loan that was already funded is treated as a success and marks the
                            // workflow as funded.
                            Workflow.InstanceProperties.WorkflowStatus = WorkflowStatus.LoanFundingStatuses.LoanFunded;
                            DataAccessor.AddActivityLog(Workflow.Id, Workflow.InstanceProperties.CompanyId, DateTime.UtcNow, null, null, string.Empty, ActivityCategory.FundingActivity, "Workflow Completed - Loan was previously funded.", ipAddress);
                            return new FinishWorkflowResult(true, null, "workflow_loanfunding_finish_loanalreadyfunded");
                        case FundLoanResultStatus.LoanRequiresSignature:
                            // The loan still needs an electronic signature, so the workflow moves
                            // to PendingESign and reports success.
                            Workflow.InstanceProperties.WorkflowStatus = WorkflowStatus.LoanFundingStatuses.PendingESign;
                            DataAccessor.AddActivityLog(Workflow.Id, Workflow.InstanceProperties.CompanyId, DateTime.UtcNow, null, null, string.Empty, ActivityCategory.LoanActivity, $"Approved for Funding - Pending ESign.", ipAddress);
                            return new FinishWorkflowResult(true, null, "workflow_loanfunding_finish_loanpendingesign");
                        case FundLoanResultStatus.VeritecFailed:
                            // The result's error message is copied into the activity log entry,
                            // while the caller only receives a fixed message key.
                            Workflow.InstanceProperties.WorkflowStatus = WorkflowStatus.LoanFundingStatuses.VeritecFailed;
                            DataAccessor.AddActivityLog(Workflow.Id, Workflow.InstanceProperties.CompanyId, DateTime.UtcNow, null, null, string.Empty, ActivityCategory.LoanActivity, $"Funding Failed - Opening the loan in veritec failed. ({result.ErrorMessage})", ipAddress);
                            return new FinishWorkflowResult(false, "workflow_loanfunding_finish_veritecerror");
                        default:
                            // Marks the checklist as completed and returns whatever the base
                            // finish returns.
                            Workflow.InstanceProperties.WorkflowStatus = WorkflowStatus.ChecklistStatuses.Completed;
                            return await base.FinishWorkflow(lifetimeScope, logger, ipAddress);

                    }
                }
                catch (Exception ex)
                {
                    // Catches exceptions from funding, from the activity logging and from the base
                    // finish. Each is logged with the workflow and loan ids.
                    logger.Error(ex, $"LoanFundingController.FundLoan(workflowId={Workflow.Id}, loanId={Workflow.InstanceProperties.LoanId})");
                    // Returns the raw exception message as the failure text instead of a message
                    // key.
                    return new FinishWorkflowResult(
                        false,
                        $"Error encountered attempting to fund the loan {Workflow.InstanceProperties.LoanId.Value}  Error: {ex.Message}");
                }
            }
            // Reached only when the workflow or its instance properties are missing, and it
            // reports failure with no message.
            return new FinishWorkflowResult(false);
        }
    }
}
