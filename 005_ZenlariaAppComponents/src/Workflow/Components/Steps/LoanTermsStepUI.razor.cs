/*
 * Renders a workflow step that shows the current loan and decision-engine offers beside an
 * optional previous loan and its offers. The step also lets the user rescore, refresh an expired
 * loan, or open a modal window that embeds the legacy system's offers page. OnInitializedAsync
 * loads the loan, the previous loan, the offers and the iframe URL from the step's
 * InstanceProperties. OnRebindWorkflow reloads the loan and the current offers when the workflow
 * context rebinds. GetLoanInfo sets CheckDeleted, which both offer loaders read, so the loan has
 * to be loaded before the offers. Rendering is written by hand in BuildRenderTree and
 * BuildStepContent, and most actions only change private fields that those builders read on the
 * next render.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Microsoft.JSInterop;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Application;
using Zenlaria.App.Components.Loan;
using Zenlaria.App.Components.Navigation;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Workflow.Components.Steps;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Loan;
using Zenlaria.Lms.Api.Enumeration.DecisionEngine;

namespace Zenlaria.App.Components.Workflow.Components.Steps
{
	using Loan = Zenlaria.Shared.Api.Models.Loan.Loan;

	/// <summary>
	/// The type argument is LoanTermsStep, so Component exposes the InstanceProperties,
	/// RequiresRescore, StateMessage and expiry flags that drive both the loading and the rendering
	/// below.
	/// </summary>
	public class LoanTermsStepUI : WorkflowComponentUIBase<LoanTermsStep>
	{
		/// <summary>
		/// Cascaded callback that tells an enclosing component about loading: RefreshLoan raises it
		/// with true and OnRebindWorkflow raises it with false.
		/// </summary>
		[CascadingParameter] public EventCallback<bool> OnLoadingChanged { get; set; }

		[Parameter] public EventCallback OnLoanTermsClose { get; set; }

		[Inject] IDecisionEngineProvider DecisionEngineProvider { get; set; }
		[Inject] IStringLocalizer<Lang> Localizer { get; set; }
		[Inject] ILoanProvider LoanProvider { get; set; }
		[Inject] IProcessEventService ProcessEventService { get; set; }
		[Inject] ISystemProvider SystemProvider { get; set; }
		[Inject] IWorkflowProvider WorkflowProvider { get; set; }
		[Inject] IWorkflowStepProvider WorkflowStepProvider { get; set; }
        [Inject] IJSRuntime JSRuntime { get; set; }

		/// <summary>
		/// Base address of the legacy system, read from SystemProvider. OnInitializedAsync appends
		/// a trailing slash when one is missing, and both URL builders append the offers page path
		/// to it.
		/// </summary>
		private string legacyLmsUrl = string.Empty;
		/// <summary>
		/// While true, BuildStepContent adds ZenlariaLoader to the step body. It starts true, so
		/// any render before initialization completes shows the loader.
		/// </summary>
		private bool loading = true;

		/// <summary>
		/// When true, BuildStepContent adds a second column holding the previous offers and
		/// previous loan. It is set by the switch, by SaveState, and whenever a previous loan is
		/// found.
		/// </summary>
		public bool PreviousToggle { get; set; } = false;

        /// <summary>
        /// The previous switch can be turned only while the step is enabled and either a previous
        /// loan attachment exists or a rescore has kept previous offers.
        /// </summary>
        public bool PreviousToggleEnabled
        {
            get { return Enabled && (isPreviousLoanAvailable || arePreviousOffersAvailable); }
        }

        private Loan loanInfo;
        private Loan previousLoanInfo; 
        /// <summary>
        /// Set in OnInitializedAsync when the workflow context holds more than one
        /// TransactionHeaderId attachment. GetPreviousLoanInfo loads nothing unless this is true.
        /// </summary>
        private bool isPreviousLoanAvailable = false; 
        /// <summary>
        /// Set only by Rescore: it becomes true after NoOffers or ChangedOffers, and false after
        /// every other handled result.
        /// </summary>
        private bool arePreviousOffersAvailable = false;

		/// <summary>
		/// Drives the modal window's Visible parameter. ChangeLoanTerms opens the window, and
		/// CloseLoanTerms or the window's own VisibleChanged closes it.
		/// </summary>
		private bool IsChangeLoanTermsVisible { get; set; } = false;
		/// <summary>
		/// Source of the modal's iframe. It carries the application, customer and loan ids, each 0
		/// when missing, for example appid=12&amp;cid=7&amp;lid=0 for a step with no loan yet.
		/// </summary>
		private string LoanTermsUrl { get; set; } = string.Empty;

		/// <summary>
		/// Null means the offers failed to load or there is no positive application id. An empty
		/// array means the loan is deleted, or a rescore returned no offers or only new offers.
		/// </summary>
		private DecisionEngineProductOffered[] productsOffered;
		private DecisionEngineProductOffered[] previousProductsOffered;

		/// <summary>
		/// True whenever InstanceProperties has a LoanId, even 0. It gates the row holding the
		/// rescore and change-terms buttons.
		/// </summary>
		private bool LoanTermsButtonVisible { get; set; } = false;

		/// <summary>
		/// Text shown above the switch, or alone when there is no loan. It is taken from the step
		/// on initialization and replaced by each handled rescore result through SaveState.
		/// </summary>
		private string Message { get; set; } = string.Empty;

		private string RescoreButtonLabel { get; set; } = string.Empty;
		/// <summary>
		/// CheckDeleted holds the current loan's status description from GetLoanInfo. When it
		/// equals this value, the offer loaders treat the loan as deleted.
		/// </summary>
		private string DeletedState { get; set; } = "Deleted";
		private string CheckDeleted { get; set; } = string.Empty;
		private uint ApplicationId { get; set; }
        /// <summary>
        /// Id of the other loan attachment chosen by GetLoanInfo, or 0 when there is none.
        /// </summary>
        private uint PreviousLoanId { get; set; }
		private DERescoreType RescoreCondition { get; set; }

        /// <summary>
        /// Runs once on first initialization. loading stays true until every load below has
        /// finished, and the base initialization runs after them.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
			loading = true;

			// A required rescore takes priority over the step's StateMessage. Message stays empty
			// when neither applies.
			if (Component.RequiresRescore)
				Message = "Rescore is required for this user.";
			else if (Component.StateMessage != null)
				Message = Component.StateMessage;

			RescoreButtonLabel = Localizer["Rescore"];
			// Points the static, script-callable close hook at this instance's CloseLoanTerms. The
			// most recently initialized instance is therefore the one that script closes.
			closeLoanTermsModalAction = CloseLoanTerms;

			// The subscription lets a later workflow rebind swap in the new step and reload its
			// loan and offers.
			if (WorkflowContext != null)
				WorkflowContext.OnRebindWorkflow += (OnRebindWorkflow);

			// The loan loads first because GetLoanInfo sets CheckDeleted, which GetDEOfferInfo and
			// GetPreviousDEOfferInfo read further down.
			if (Component.InstanceProperties?.LoanId != null && Component.InstanceProperties.LoanId > 0)
				await GetLoanInfo(Component.InstanceProperties.LoanId.Value);
			else
				loanInfo = null;
            await GetPreviousLoanInfo();

            legacyLmsUrl = SystemProvider.GetOldLmsUrl();

            // With no legacy base address, LoanTermsUrl stays empty and the iframe gets an empty
            // source. Otherwise a base without a trailing slash gets one before the page path is
            // appended.
            if (!string.IsNullOrEmpty(legacyLmsUrl))
            {
                var applicationId = Component.InstanceProperties?.ApplicationId ?? 0;
                var customerId = Component.InstanceProperties?.CustomerId ?? 0;
                var loanId = Component.InstanceProperties?.LoanId ?? 0;
                var source = "de";

                if (!legacyLmsUrl.EndsWith("/"))
                    legacyLmsUrl += "/";

                if (Component?.InstanceProperties != null)
                    LoanTermsUrl = $"{legacyLmsUrl}/loanapprovalqueue/offers.aspx?appid={applicationId}&cid={customerId}&source={source}&returntowf=false&lid={loanId}&lframe=1&cwfid={Component.InstanceProperties.WorkflowId}&embedded=1";
                else
                    LoanTermsUrl = string.Empty;
            }

			// Offers need a positive application id. Otherwise the current offers are set to null
			// and the previous offers keep their default of null.
			if (Component?.InstanceProperties?.ApplicationId != null && Component.InstanceProperties.ApplicationId > 0)
            {
                ApplicationId = Component.InstanceProperties.ApplicationId.Value;
                await GetDEOfferInfo(ApplicationId);
				await GetPreviousDEOfferInfo(ApplicationId);
            }
            else
                productsOffered = null;

			LoanTermsButtonVisible = Component?.InstanceProperties?.LoanId != null;

			// More than one TransactionHeaderId attachment means the workflow also holds an
			// earlier loan, so previous data becomes available and is shown by default. With one
			// attachment or none, neither flag changes.
			if (WorkflowContext?.AttachmentPoints.Count(x => x.AttachmentType == Lms.Api.Enumeration.Workflow.WorkflowAttachmentType.TransactionHeaderId) > 1)
            {
				isPreviousLoanAvailable = true;
                PreviousToggle = true;
            }

			await base.OnInitializedAsync();
            loading = false;
        }

		/// <summary>
		/// Handles the context's rebind event. It looks up the step with the same
		/// WorkflowComponentId in the new workflow and returns if there is none; otherwise it
		/// replaces Component and reloads from it.
		/// </summary>
		private async void OnRebindWorkflow(object sender, Lms.Api.Utility.EventArgs<Shared.Workflow.Models.IWorkflow> workflow)
		{
			var component = workflow.Value.WorkflowComponents.Where(component => component.WorkflowComponentId == Component.WorkflowComponentId).FirstOrDefault()!;
			if (component is null)
				return;

			Component = (LoanTermsStep)component;

			// Rebuilds the iframe address from the new instance properties, using the same query
			// layout as OnInitializedAsync and legacyLmsUrl as stored.
			var applicationId = Component.InstanceProperties?.ApplicationId ?? 0;
			var customerId = Component.InstanceProperties?.CustomerId ?? 0;
			var loanId = Component.InstanceProperties?.LoanId ?? 0;
			var source = "de";

			LoanTermsUrl = $"{legacyLmsUrl}/loanapprovalqueue/offers.aspx?appid={applicationId}&cid={customerId}&source={source}&returntowf=false&lid={loanId}&lframe=1&cwfid={Component.InstanceProperties.WorkflowId}&embedded=1";
			
			// The reload runs through InvokeAsync and calls StateHasChanged from there, so fields
			// are written and a render is requested on the renderer's dispatcher.
			await InvokeAsync(async () =>
			{
				// Same order as initialization: the loan loads first so CheckDeleted is current
				// before the offers load. Previous offers are not reloaded here; only
				// GetLoanInfo's previous-loan lookup runs again.
				if (Component.InstanceProperties?.LoanId != null && Component.InstanceProperties.LoanId > 0)
					await GetLoanInfo(Component.InstanceProperties.LoanId.Value);
				else
					loanInfo = null;

				if (Component.InstanceProperties?.ApplicationId != null && Component.InstanceProperties.ApplicationId > 0)
				{
					ApplicationId = Component.InstanceProperties.ApplicationId.Value;
					await GetDEOfferInfo(ApplicationId);
				}
				else
					productsOffered = null;

				// Clears loading no matter which action set it, and requests a render from the
				// dispatcher.
				loading = false;
				StateHasChanged();
			});

			// Tells the enclosing component that loading has ended, pairing with the true that
			// RefreshLoan sends.
			await OnLoadingChanged.InvokeAsync(false);
		}
		/// <summary>
		/// Reoriginates the step's loan through WorkflowStepProvider, then fetches the workflow
		/// again, rebinds the context to it, refreshes it and updates its notes. It raises loading
		/// and the cascaded flag but never clears them; OnRebindWorkflow is the place in this class
		/// that clears both.
		/// </summary>
		private async Task RefreshLoan()
		{
			await OnLoadingChanged.InvokeAsync(true);
			loading = true;

			if (Component.InstanceProperties?.WorkflowId != null)
			{
				await WorkflowStepProvider.LoanTermsStepReoriginateLoan(Component, ProcessEventService);

				var workflow = await WorkflowProvider.GetWorkflow(Component.InstanceProperties?.WorkflowId ?? 0, CancellationToken.None);
				if (workflow?.Workflow is not null)
				{
					WorkflowContext?.RebindWorkflow(workflow.Workflow);
					WorkflowContext?.UpdateWorkflowNotes();
					WorkflowContext?.RefreshWorkflow();
				}
			}
		}

		/// <summary>
		/// Opens the modal. Both the Change Loan Terms button and the create-loan button use this
		/// action.
		/// </summary>
		private void ChangeLoanTerms()
		{
			IsChangeLoanTermsVisible = true;
		}

		/// <summary>
		/// Hides the modal and rebinds the context to a freshly fetched workflow, so changes made
		/// in the embedded page reach the step. It runs from the window's Close action and from the
		/// static script hook, and returns early when no workflow comes back.
		/// </summary>
		private async Task CloseLoanTerms()
		{
			IsChangeLoanTermsVisible = false;
			loading = true;

			var workflow = (await WorkflowProvider.GetWorkflow(Component.InstanceProperties?.WorkflowId ?? 0, CancellationToken.None))?.Workflow;
			if (workflow is null)
				return;

			if (WorkflowContext != null)
			{
				WorkflowContext.RebindWorkflow(workflow);
				WorkflowContext.RefreshWorkflow();
				WorkflowContext.UpdateWorkflowNotes();
			}

			loading = false;
		}

        /// <summary>
        /// Loads the current offers for the application. A deleted loan yields an empty array
        /// without calling the decision engine. A Flurl HTTP failure is written to the console and
        /// yields null, which the offers card receives as is.
        /// </summary>
        private async Task GetDEOfferInfo(uint applicationId)
        {
			try
			{
				if (CheckDeleted == DeletedState)
				{
					productsOffered = Array.Empty<DecisionEngineProductOffered>();
					return;
				}

				productsOffered = await DecisionEngineProvider.GetDecisionEngineProductsOffered(applicationId);
			}
			catch (Flurl.Http.FlurlHttpException ex)
			{
				Console.WriteLine($"No decision found for application with Id: {applicationId}");
				productsOffered = null;
			}
        }
		/// <summary>
		/// Loads the offers shown in the previous column. For a deleted loan it requests the
		/// current offers instead of the previous ones. Failures are handled as in GetDEOfferInfo
		/// and yield null.
		/// </summary>
		private async Task GetPreviousDEOfferInfo(uint applicationId)
		{
			try
			{
				if (CheckDeleted == DeletedState)
				{
					previousProductsOffered = await DecisionEngineProvider.GetDecisionEngineProductsOffered(applicationId);
					return;
				}

				previousProductsOffered = await DecisionEngineProvider.GetPreviousDecisionEngineProductsOffered(applicationId);
			}
			catch (Flurl.Http.FlurlHttpException ex)
			{
				Console.WriteLine($"No decision found for application with Id: {applicationId}");
				previousProductsOffered = null;
			}
		}

		/// <summary>
		/// Loads the loan by its transaction header id and records its status description for the
		/// deleted check. It also picks the other loan attachment with the lowest Priority as the
		/// previous loan: with attachments 500 (priority 1) and 430 (priority 2) and current id
		/// 500, the pick is 430. With no other attachment, FirstOrDefault yields 0 and an empty
		/// Loan is used.
		/// </summary>
		private async Task GetLoanInfo(uint transactionHeaderId)
        {
			loanInfo = await LoanProvider.Get(transactionHeaderId);
			
			CheckDeleted = loanInfo.LoanStatus.GetDescription();

            PreviousLoanId = WorkflowContext.AttachmentPoints.Where(x => x.AttachmentType == Lms.Api.Enumeration.Workflow.WorkflowAttachmentType.TransactionHeaderId && x.AttachmentId != transactionHeaderId).OrderBy(x => x.Priority).Select(x => x.AttachmentId).FirstOrDefault();

            if (PreviousLoanId > 0)
                previousLoanInfo = await LoanProvider.Get(PreviousLoanId);
            else
                previousLoanInfo = new Loan();
        }

        /// <summary>
        /// Picks the second TransactionHeaderId attachment by ascending Priority, whichever loan is
        /// current; priorities 1, 2 and 3 pick the attachment with priority 2. It does nothing
        /// unless isPreviousLoanAvailable is set, and keeps the existing previous loan when the
        /// pick is 0.
        /// </summary>
        private async Task GetPreviousLoanInfo()
        {
            if (isPreviousLoanAvailable)
            {
                var previousLoanId = WorkflowContext.AttachmentPoints.Where(x => x.AttachmentType == Lms.Api.Enumeration.Workflow.WorkflowAttachmentType.TransactionHeaderId).OrderBy(x => x.Priority).Select(x => x.AttachmentId).Skip(1).FirstOrDefault();

                if (previousLoanId > 0)
                {
                    previousLoanInfo = await LoanProvider.Get(previousLoanId);
                    PreviousToggle = true;
                }
            }
        }

		/// <summary>
		/// Runs a decision-engine rescore for the step's customer, company and loan, then updates
		/// the message and the current and previous data shown, according to the result. Both the
		/// label and the message switch to Processing first, and only SaveState in a handled case
		/// replaces them.
		/// </summary>
		private async Task Rescore()
		{
			RescoreButtonLabel = "Processing...";
			Message = "Processing...";

			if (Component.InstanceProperties != null)
			{
				var logId = await DecisionEngineProvider.GetDecisionEngineLogId(Component.InstanceProperties.CustomerId, Component.InstanceProperties.CompanyId);
				if (Component.InstanceProperties.LoanId.HasValue)
				{
					var result = await DecisionEngineProvider.RunRescore(logId, Convert.ToInt32(Component.InstanceProperties.LoanId.Value));
					// The provider's integer result is cast directly. Values outside the listed
					// cases reach default and change nothing.
					RescoreCondition = (DERescoreType)result;

					switch (RescoreCondition)
					{
						case DERescoreType.RescoreFailed:
							await SaveState("Rescore was not completed successfully. Please contact a system administrator.");
							arePreviousOffersAvailable = false;
							break;
						case DERescoreType.SameOffers:
							await SaveState("Rescore completed. Existing offer is still valid.");
							arePreviousOffersAvailable = false;
							Component.RequiresRescore = false;
							break;
						// No offers: what was current becomes previous and the current side is
						// emptied. The previous column is switched on, so the old offers and loan
						// stay visible there.
						case DERescoreType.NoOffers:
							await SaveState("Rescore completed. No offers available.");
							PreviousToggle = true;
							Component.RequiresRescore = false;
							arePreviousOffersAvailable = true;
							previousProductsOffered = productsOffered;
							productsOffered = Array.Empty<DecisionEngineProductOffered>();
							previousLoanInfo = loanInfo;
							loanInfo = new Loan();
							break;
						// Changed offers: both offer lists and both loans are reloaded. The
						// current offers load before GetLoanInfo, so their deleted check uses the
						// status from the earlier loan load.
						case DERescoreType.ChangedOffers:
							await SaveState("Rescore completed and additional offers received. Click Change Loan Terms to select a new offer");
							arePreviousOffersAvailable = true;
							Component.RequiresRescore = false;
							if (Component.InstanceProperties.ApplicationId != null)
							{
								await GetDEOfferInfo(Component.InstanceProperties.ApplicationId.Value);
								await GetPreviousDEOfferInfo(Component.InstanceProperties.ApplicationId.Value);
								await GetLoanInfo((uint)Component.InstanceProperties.LoanId);
							    await GetPreviousLoanInfo();
							}
							break;
						// Only new offers: the current offers are reloaded, while the current
						// loan, previous loan and previous offers are replaced with empty values.
						// previousProductsOffered is not cleared when there is no application id.
						case DERescoreType.OnlyNewOffers:
							await SaveState("Rescore completed and new offers received. Click Change Loan Terms to select a new offer.");
							arePreviousOffersAvailable = false;
							Component.RequiresRescore = false;
							if (Component.InstanceProperties.ApplicationId != null)
							{
								await GetDEOfferInfo(Component.InstanceProperties.ApplicationId.Value);
								previousProductsOffered = Array.Empty<DecisionEngineProductOffered>();
								loanInfo = new Loan();
								previousLoanInfo = new Loan();
							}
							break;
						// New loan created: the current offers and the loan are reloaded from the
						// step's LoanId, and previous offers are left as they were.
						case DERescoreType.NewLoanCreated:
							await SaveState("Rescore completed. Existing offer is still valid.");
							arePreviousOffersAvailable = false;
							Component.RequiresRescore = false;
							if (Component.InstanceProperties.ApplicationId != null)
							{
								await GetDEOfferInfo(Component.InstanceProperties.ApplicationId.Value);
								await GetLoanInfo((uint)Component.InstanceProperties.LoanId!);
							}
							break;
						default:
							break;
					}

				}
			}
		}

		/// <summary>
		/// Stores the message on the step through WorkflowStepProvider and shows it. It then turns
		/// the previous column on and restores the button label from Processing to the localized
		/// text.
		/// </summary>
		private async Task SaveState(string message)
		{
			Message = message;
            await WorkflowStepProvider.LoanTermStepUpdateStateMessage(Component, ProcessEventService, Message);
			PreviousToggle = true;
			RescoreButtonLabel = Localizer["Rescore"];
		}

		/// <summary>
		/// Static and JSInvokable, so script can call it by name through JS interop. Having no
		/// instance, it forwards to the delegate stored during initialization, and does nothing
		/// before any instance has initialized.
		/// </summary>
		[JSInvokable]
		public static async Task CloseLoanTermsModal()
		{
			if (closeLoanTermsModalAction is not null)
				await closeLoanTermsModalAction();
		}

        /// <summary>
        /// Shared by every instance of this component; each initialization overwrites it.
        /// </summary>
        private static Func<Task>? closeLoanTermsModalAction;

		/// <summary>
		/// Builds the step wrapper and, beside it, the modal window. Sequence numbers are fixed
		/// literals so the renderer can match frames between renders; any added frame needs a
		/// number not already used in the same builder.
		/// </summary>
		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			builder.OpenComponent<StepUI>(0);
			builder.AddComponentParameter(1, "Enabled", Enabled);
			builder.AddComponentParameter(2, "WorkflowStep", (Shared.Workflow.Models.IWorkflowStep)Component);
			builder.AddComponentParameter(3, "WorkflowContext", WorkflowContext);
			// StepUI receives BuildStepContent as its child content, so the step body renders
			// inside the wrapper.
			builder.AddComponentParameter(4, "ChildContent", (RenderFragment)BuildStepContent);
			builder.CloseComponent();

			builder.OpenComponent<TelerikWindow>(5);
			builder.AddComponentParameter(6, "Modal", true);
			builder.AddComponentParameter(7, "Class", "step-window no-scroll");
			builder.AddComponentParameter(8, "CloseOnOverlayClick", false);
			builder.AddComponentParameter(9, "Width", "1280px");
			builder.AddComponentParameter(10, "Height", "800px");
			// Visible is bound both ways: VisibleChanged writes the value back when the window
			// closes itself.
			builder.AddComponentParameter(11, "Visible", IsChangeLoanTermsVisible);
			builder.AddComponentParameter(12, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => { IsChangeLoanTermsVisible = value; }));
			builder.AddComponentParameter(13, "WindowTitle", (RenderFragment)(title =>
			{
				title.AddContent(14, Localizer["workflow_components_loanterms_changeloanterms"].Value);
			}));
			// The window body is a single iframe whose source is LoanTermsUrl at render time.
			builder.AddComponentParameter(15, "WindowContent", (RenderFragment)(content =>
			{
				content.OpenElement(16, "iframe");
				content.AddAttribute(17, "src", LoanTermsUrl);
				content.AddAttribute(18, "class", "step-window");
				content.AddAttribute(19, "frameborder", "0");
				content.AddAttribute(20, "scrolling", "yes");
				content.AddAttribute(21, "style", "background-color: white; border-radius: 4px 0 0 4px;");
				content.CloseElement();
			}));
			builder.AddComponentParameter(22, "WindowActions", (RenderFragment)(actions =>
			{
				actions.OpenComponent<WindowAction>(23);
				actions.AddComponentParameter(24, "Name", "Close");
				// The Close action runs CloseLoanTerms, which rebinds the workflow as well as
				// hiding the window.
				actions.AddComponentParameter(25, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseLoanTerms));
				actions.CloseComponent();
			}));
			builder.CloseComponent();
		}

		/// <summary>
		/// Renders the step body, adding the loader above the content rather than in its place.
		/// With a loan id, it shows an expiry notice, the message and switch, the current and
		/// optional previous offers and loan details, and the action buttons. Without one, it shows
		/// the message and a create-loan button.
		/// </summary>
		private void BuildStepContent(RenderTreeBuilder builder)
		{
			if (loading)
			{
				builder.OpenComponent<ZenlariaLoader>(30);
				builder.CloseComponent();
			}

			if (Component.InstanceProperties?.LoanId != null)
			{
				// The expiry notice needs a refreshable status, IsExpired true and IsFinalExpired
				// not true. Because both are compared with true, a null IsExpired hides the notice
				// and a null IsFinalExpired does not block it.
				if (Component.IsInRefreshableStatus && Component.IsExpired == true && Component.IsFinalExpired != true)
				{
					builder.OpenElement(31, "div");
					builder.AddAttribute(32, "class", "step-block");
					var expiredText = Localizer["workflow_components_loanterms_loanexpired"].Value;
					// The refresh hint is blank when the step is disabled or a rescore is pending,
					// and in the pending case the refresh button is also disabled.
					var refreshText = Enabled && !Component.RequiresRescore ? Localizer["workflow_components_loanterms_refresh"].Value : string.Empty;
					builder.AddContent(33, $"{expiredText} {refreshText}");
					if (Enabled)
					{
						builder.OpenComponent<TelerikButton>(34);
						builder.AddComponentParameter(35, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, RefreshLoan));
						builder.AddComponentParameter(36, "Enabled", !Component.RequiresRescore);
						builder.AddComponentParameter(37, "ChildContent", (RenderFragment)(content =>
						{
							content.AddContent(38, Localizer["workflow_components_loanterms_refreshloan"].Value);
						}));
						builder.CloseComponent();
					}
					builder.CloseElement();
				}

				builder.OpenElement(39, "div");
				builder.AddAttribute(40, "class", "switch-container");
				builder.OpenElement(41, "div");
				builder.AddAttribute(42, "class", "loan-terms-final-expiration-warning switch-container-item-left");
				builder.AddContent(43, Message);
				builder.CloseElement();
				builder.OpenElement(44, "div");
				builder.AddAttribute(45, "class", "switch-container-item-right");
				builder.AddMarkupContent(46, "<label>Previous:</label>");
				builder.OpenComponent<TelerikSwitch<bool>>(47);
				builder.AddComponentParameter(48, "OnLabel", "On");
				builder.AddComponentParameter(49, "OffLabel", "Off");
				// The switch is bound both ways to PreviousToggle; ValueExpression names the bound
				// member for the component.
				builder.AddComponentParameter(50, "Enabled", PreviousToggleEnabled);
				builder.AddComponentParameter(51, "Value", PreviousToggle);
				builder.AddComponentParameter(52, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => { PreviousToggle = value; }));
				builder.AddComponentParameter(53, "ValueExpression", (Expression<Func<bool>>)(() => PreviousToggle));
				builder.CloseComponent();
				builder.CloseElement();
				builder.CloseElement();

				builder.OpenElement(54, "div");
				builder.AddAttribute(55, "class", "product-container  product-container-top");
				builder.OpenElement(56, "div");
				builder.AddAttribute(57, "class", "product-container-item product-container-item-left");
				builder.OpenElement(58, "div");
				builder.OpenComponent<DecisionEngineProductsOffered>(59);
				builder.AddComponentParameter(60, "CardHeader", "Current Products Offered:");
				builder.AddComponentParameter(61, "ProductsOffered", productsOffered);
				builder.CloseComponent();
				builder.CloseElement();
				builder.CloseElement();
				// Each of the three rows gets a previous column only while the switch is on.
				// loanInfo is null when LoanId is 0, and the child components receive it as is.
				if (PreviousToggle)
				{
					builder.OpenElement(62, "div");
					builder.AddAttribute(63, "class", "product-container-item product-container-item-right");
					builder.OpenElement(64, "div");
					builder.OpenComponent<DecisionEngineProductsOffered>(65);
					builder.AddComponentParameter(66, "CardHeader", "Previous Products Offered:");
					builder.AddComponentParameter(67, "ProductsOffered", previousProductsOffered);
					builder.CloseComponent();
					builder.CloseElement();
					builder.CloseElement();
				}
				builder.CloseElement();

				builder.OpenElement(68, "div");
				builder.AddAttribute(69, "class", "product-container product-container-margin-bottom product-container-bottom");
				builder.OpenElement(70, "div");
				builder.AddAttribute(71, "class", "product-container-item product-container-item-left");
				builder.OpenElement(72, "div");
				builder.OpenComponent<LoanInformation>(73);
				builder.AddComponentParameter(74, "Loan", loanInfo);
				builder.CloseComponent();
				builder.CloseElement();
				builder.CloseElement();
				if (PreviousToggle)
				{
					builder.OpenElement(75, "div");
					builder.AddAttribute(76, "class", "product-container-item product-container-item-right");
					builder.OpenElement(77, "div");
					builder.OpenComponent<LoanInformation>(78);
					builder.AddComponentParameter(79, "Loan", previousLoanInfo);
					builder.CloseComponent();
					builder.CloseElement();
					builder.CloseElement();
				}
				builder.CloseElement();

				builder.OpenElement(80, "div");
				builder.AddAttribute(81, "class", "loan-container");
				builder.OpenElement(82, "div");
				builder.AddAttribute(83, "class", "loan-container-column");
				builder.AddAttribute(84, "style", "margin-right: 2em;");
				builder.OpenElement(85, "div");
				builder.AddAttribute(86, "class", "loan-container-item");
				builder.OpenComponent<LoanFees>(87);
				builder.AddComponentParameter(88, "Loan", loanInfo);
				builder.CloseComponent();
				builder.CloseElement();
				builder.OpenElement(89, "div");
				builder.AddAttribute(90, "class", "loan-container-item");
				builder.OpenComponent<LoanPaymentSchedule>(91);
				builder.AddComponentParameter(92, "Loan", loanInfo);
				builder.CloseComponent();
				builder.CloseElement();
				builder.CloseElement();
				if (PreviousToggle)
				{
					builder.OpenElement(93, "div");
					builder.AddAttribute(94, "class", "loan-container-column");
					builder.OpenElement(95, "div");
					builder.AddAttribute(96, "class", "loan-container-item");
					builder.OpenComponent<LoanFees>(97);
					builder.AddComponentParameter(98, "Loan", previousLoanInfo);
					builder.CloseComponent();
					builder.CloseElement();
					builder.OpenElement(99, "div");
					builder.AddAttribute(100, "class", "loan-container-item");
					builder.OpenComponent<LoanPaymentSchedule>(101);
					builder.AddComponentParameter(102, "Loan", previousLoanInfo);
					builder.CloseComponent();
					builder.CloseElement();
					builder.CloseElement();
				}
				builder.CloseElement();

				builder.AddMarkupContent(103, "<br>");

				// The rescore button appears only while a rescore is required and shows
				// RescoreButtonLabel. Change Loan Terms appears only when the step is enabled, and
				// stays disabled until the rescore is done.
				if (LoanTermsButtonVisible)
				{
					builder.OpenElement(104, "div");
					builder.AddAttribute(105, "class", "flex-container");
					if (Component.RequiresRescore)
					{
						builder.OpenElement(106, "div");
						builder.AddAttribute(107, "class", "flex-items");
						builder.AddMarkupContent(108, "<label></label>");
						builder.OpenComponent<TelerikButton>(109);
						builder.AddComponentParameter(110, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Rescore));
						builder.AddComponentParameter(111, "Enabled", Enabled);
						builder.AddComponentParameter(112, "ThemeColor", "error");
						builder.AddComponentParameter(113, "ChildContent", (RenderFragment)(content =>
						{
							content.AddContent(114, RescoreButtonLabel);
						}));
						builder.CloseComponent();
						builder.CloseElement();
					}
					if (Enabled)
					{
						builder.OpenElement(115, "div");
						builder.AddAttribute(116, "class", "flex-items");
						builder.AddMarkupContent(117, "<label></label>");
						builder.OpenComponent<TelerikButton>(118);
						builder.AddComponentParameter(119, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ChangeLoanTerms));
						builder.AddComponentParameter(120, "Enabled", !Component.RequiresRescore);
						builder.AddComponentParameter(121, "ThemeColor", "primary");
						builder.AddComponentParameter(122, "ChildContent", (RenderFragment)(content =>
						{
							content.AddContent(123, Localizer["workflow_components_loanterms_changeloanterms"].Value);
						}));
						builder.CloseComponent();
						builder.CloseElement();
					}
					builder.CloseElement();
				}
			}
			else
			{
				// Without a loan, the message is hidden while a rescore is required, and the
				// button opens the same modal as Change Loan Terms.
				if (!Component.RequiresRescore)
				{
					builder.OpenElement(124, "label");
					builder.AddContent(125, Message);
					builder.CloseElement();
				}

				builder.OpenElement(126, "div");
				builder.AddAttribute(127, "class", "step-block");
				builder.AddMarkupContent(128, "<label></label>");
				builder.OpenComponent<TelerikButton>(129);
				builder.AddComponentParameter(130, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ChangeLoanTerms));
				builder.AddComponentParameter(131, "Enabled", Enabled);
				builder.AddComponentParameter(132, "ChildContent", (RenderFragment)(content =>
				{
					content.AddContent(133, Localizer["workflow_components_loanterms_createloan"].Value);
				}));
				builder.CloseComponent();
				builder.CloseElement();
			}
		}
	}
}
