/*
 * Posts workflow component events to the related products API, mapping each event type to a route
 * under api/workflow/messages. The public Send overloads only pick the route. The private generic
 * Send builds and sends the request with the API key and bearer token from the shared
 * SessionContext, posting the event as JSON.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using LoanSelectionStep = Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.LoanSelectionStep;
using DataVerification = Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components.DataVerification;

namespace Zenlaria.App.Lms.Providers
{
    public class WorkflowMessageSender : IWorkflowMessageSender
	{
		private readonly SessionContext sessionContext;

		public WorkflowMessageSender(SessionContext sessionContext)
		{
			this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
		}

		public async Task Send(AnswerCheckList ev)
		{
			await this.Send("checklist/answer", ev);
		}

		public async Task Send(LoanSelectionStep.LoansSelected ev)
		{
			await this.Send("selectloans/selectionchanged", ev);
		}

		public async Task Send<TVerificationData>(DataVerification.Verify<TVerificationData> ev)
		{
			string endpoint;
			// The check is on the closed generic type. For example, Verify<ManualVerificationData>
			// goes to verification/verify/manual, while any other data type throws
			// NotSupportedException before a request is made.
			if (ev is DataVerification.Verify<DataVerification.ManualVerificationData>)
			{
				endpoint = "verification/verify/manual";
			}
			else if (ev is DataVerification.Verify<DataVerification.FullTextVerificationData>)
			{
				endpoint = "verification/verify/fulltext";
			}
			else if (ev is DataVerification.Verify<DataVerification.OptionPickerVerficiationData>)
			{
				endpoint = "verification/verify/optionpicker";
			}
			else
			{
				throw new NotSupportedException("Verification type " + ev.GetType().Name + " is not supported.");
			}
			await this.Send(endpoint, ev);

		}

		/// <summary>
		/// The relative endpoint may hold slashes, such as checklist/answer, and is appended after
		/// the fixed prefix.
		/// </summary>
		private async Task Send<T>(string relativeEndPoint, T eventModel)
		{
			await this.sessionContext.RelatedProducts.ApiUrl
				.WithHeader("x-api-key", this.sessionContext.ApiKey)
				.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
				.AppendPathSegment("api/workflow/messages")
				.AppendPathSegment(relativeEndPoint)
				.PostJsonAsync(eventModel);
		}
	}
}
