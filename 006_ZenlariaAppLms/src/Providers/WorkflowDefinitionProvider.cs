/*
 * Reads, creates and updates workflow definitions, and fetches condition values, through the
 * related products API, with each request carrying the session's API key and bearer token. The two
 * listing methods share a query shape: enabledOnly is always sent, and workflowTypeFilter is added
 * only when it has content. Updates go by PUT to the definition's own id and additions by POST to
 * the collection; in both cases the server's copy is returned.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.WorkflowDefinition.Models;
using Zenlaria.App.Lms.Core;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;
using WorkflowDefinition = Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition;

namespace Zenlaria.App.Lms.Providers
{
	public class WorkflowDefinitionProvider : IWorkflowDefinitionProvider
	{
		private readonly SessionContext sessionContext;

		/// <summary>
		/// A null context throws immediately through the null-coalescing throw.
		/// </summary>
		public WorkflowDefinitionProvider(SessionContext sessionContext, ProfileProvider profileProvider)
		{
			this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
		}

		public async Task<WorkflowDefinition> GetDefinition(int id, CancellationToken cancellation)
		{
			var result = await sessionContext.RelatedProducts.ApiUrl
				.WithHeader("x-api-key", this.sessionContext.ApiKey)
				.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
				.AppendPathSegment("api/workflow/definitions")
				.AppendPathSegment(id)
				.GetJsonAsync<WorkflowDefinition>(cancellation);

			return result;
		}

		public async Task<List<WorkflowDefinition>> GetDefinitions(bool enabledOnly, string workflowTypeFilter, CancellationToken cancellationToken)
		{
			// bool.ToString gives "True" or "False", so a true flag is sent as enabledOnly=True.
			var request = sessionContext.RelatedProducts.ApiUrl
			.WithHeader("x-api-key", this.sessionContext.ApiKey)
			.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
			.AppendPathSegment("api/workflow/definitions")
			.SetQueryParam("enabledOnly", enabledOnly.ToString());

			// SetQueryParam changes the request built above in place, so its result need not be
			// reassigned. A null, empty or all-space filter leaves the parameter off entirely.
			if (!string.IsNullOrWhiteSpace(workflowTypeFilter))
			{
				request.SetQueryParam("workflowTypeFilter", workflowTypeFilter);
			}

			return await request.GetJsonAsync<List<WorkflowDefinition>>(cancellationToken);
		}

		/// <summary>
		/// Applies the same query rules as GetDefinitions, but against the list route, and
		/// deserialises into lighter list items.
		/// </summary>
		public async Task<List<WorkflowDefinitionListItem>> GetDefinitionList(bool enabledOnly, string workflowTypeFilter, CancellationToken cancellationToken)
		{
			var request = sessionContext.RelatedProducts.ApiUrl
				.WithHeader("x-api-key", this.sessionContext.ApiKey)
				.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
				.AppendPathSegment("api/workflow/definitions/list")
				.SetQueryParam("enabledOnly", enabledOnly.ToString());

			if (!string.IsNullOrWhiteSpace(workflowTypeFilter))
			{
				request.SetQueryParam("workflowTypeFilter", workflowTypeFilter);
			}

			return await request.GetJsonAsync<List<WorkflowDefinitionListItem>>(cancellationToken);
		}

		public async Task<WorkflowDefinition> UpdateDefinition(WorkflowDefinition definition, CancellationToken cancellation)
		{
			// The id in the path is taken from the definition itself, so the definition must
			// already carry the id of the stored record being replaced.
			var result = await sessionContext.RelatedProducts.ApiUrl
				.WithHeader("x-api-key", this.sessionContext.ApiKey)
				.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
				.AppendPathSegment("api/workflow/definitions")
				.AppendPathSegment(definition.Id)
				.PutJsonAsync(definition, cancellation)
				.ReceiveJson<WorkflowDefinition>();

			return result;
		}

		public async Task<WorkflowDefinition> AddDefinition(WorkflowDefinition definition, CancellationToken cancellation)
		{
			// Any failure, whether from the HTTP call or from reading the reply, has its message
			// written to the console and is then rethrown unchanged, so callers still see it.
			try
			{
				var result = await sessionContext.RelatedProducts.ApiUrl
					.WithHeader("x-api-key", this.sessionContext.ApiKey)
					.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
					.AppendPathSegment("api/workflow/definitions")
					.PostJsonAsync(definition, cancellation)
					.ReceiveJson<WorkflowDefinition>();

				return result;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw;
			}
		}

		public async Task<List<WorkflowConditionValues>> GetConditionValues(CancellationToken cancellation)
		{
			try
			{
				List<WorkflowConditionValues> result = await this.sessionContext.RelatedProducts.ApiUrl
					.WithHeader("x-api-key", this.sessionContext.ApiKey)
					.WithHeader("Authorization", "Bearer " + this.sessionContext.AuthenticationToken)
					.AppendPathSegment("api/workflow/definitions/conditions/")
					.GetJsonAsync<List<WorkflowConditionValues>>();

				return result;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw;
			}
		}

	}
}
