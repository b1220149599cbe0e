/*
 * Client for the workflow endpoints of the related-products API. Every call except the status
 * lookup builds a Flurl request from the session's API URL, adds the API key and bearer token
 * headers, and exchanges JSON. A fetched workflow is rebuilt from its serialized component data
 * using the workflow serializer settings. It is then linked to the server-side status, creation
 * time and assignment slots before its components are configured. Finishing a workflow sends an
 * event and then waits for the reply, with both steps tied together by a fresh event GUID.
 */
using Flurl.Http;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.Shared.Workflow.Models;
using Workflow = Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Newtonsoft.Json;
using AssignWorkflowSlot = Zenlaria.Shared.Workflow.Models.AssignWorkflowSlot;

namespace Zenlaria.App.Lms.Providers
{
    /// <summary>
    /// The session is its only state; URL, key and token are read from it on each call, so a token
    /// changed in the session applies to the next request.
    /// </summary>
    public class WorkflowProvider : IWorkflowProvider
    {
        private readonly SessionContext sessionContext;
        public WorkflowProvider(SessionContext sessionContext, ProfileProvider profileProvider)
        {
            // A null session fails at construction instead of on the first request.
            this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
        }

        /// <summary>
        /// The result carries either exception details or a workflow. When the API reports an
        /// error, the returned object holds only the details and Workflow stays unset.
        /// </summary>
        public async Task<WorkflowResponseInfo> GetWorkflow(uint id, CancellationToken cancellation)
        {
            WorkflowResponseInfo responseInfo = new WorkflowResponseInfo();
            // GET api/workflow/{id}; for example, id 42 requests .../api/workflow/42. The response
            // is the components model, which is distinct from the WorkflowResponseInfo returned
            // here.
            var response = await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken).AppendPathSegment("api/workflow").AppendPathSegment(id).GetJsonAsync<Zenlaria.App.Components.Workflow.Models.WorkflowResponseInfo>(cancellation);
            if (response.ExceptionDetails is not null)
            {
                responseInfo.Exceptiondetails = response.ExceptionDetails;
                return responseInfo;
            }
            // The component graph arrives as JSON text. Using the type-name aware settings lets
            // component entries come back as their concrete classes.
            var workflow = JsonConvert.DeserializeObject<Workflow>(response.WorkflowInfo.ComponentData, new WorkflowSerializationSettings());

            // If deserialization yields null or no instance properties, the workflow is returned
            // as-is, without status, slots or configuration.
            if (workflow != null && workflow.InstanceProperties != null)
            {
                // The status comes from the server record's status id and overwrites whatever the
                // JSON held.
                workflow.InstanceProperties.WorkflowStatus = WorkflowStatus.FromStatusId(response.WorkflowInfo.Status.StatusId);
                // Restores the link from the instance properties back to their owning workflow.
                workflow.InstanceProperties.Workflow = workflow;
                workflow.InstanceProperties.CreatedUTC = response.WorkflowInfo.CreatedUTC;
                workflow.AssignmentSlots = response.WorkflowInfo.AssignmentSlots;
                // Called last, after the status, back-reference, creation time and slots have been
                // assigned.
                workflow.ConfigureComponents();
            }
            responseInfo.Workflow = workflow;
            return responseInfo;
        }
        public async Task<List<WorkflowAttachmentPoint>> GetWorkflowAttachmentPoints(uint workflowId, CancellationToken cancellation)
        {
            // GET api/workflow/{workflowId}/attachmentpoints.
            return await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken).AppendPathSegment("api/workflow").AppendPathSegment(workflowId).AppendPathSegment("attachmentpoints").GetJsonAsync<List<WorkflowAttachmentPoint>>(cancellation);
        }

        public async Task<uint?> GetLoanId(uint workflowId, CancellationToken cancellation)
        {
            // The response type is uint?, so a workflow with no loan can yield null.
            return await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken).AppendPathSegment("api/workflow/loanid").AppendPathSegment(workflowId).GetJsonAsync<uint?>(cancellation);
        }

        /// <summary>
        /// Posts the filter as the JSON body and copies the returned array into a List. No
        /// cancellation token is passed.
        /// </summary>
        public async Task<List<WorkflowQueueItem>> GetWorkflowQueueItems(WorkflowQueueFilterOptions filter)
        {
            var apiUrl = sessionContext.RelatedProducts.ApiUrl;
            if (apiUrl is null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            return (await apiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken).AppendPathSegment("/api/workflow/queue").PostJsonAsync(filter).ReceiveJson<WorkflowQueueItem[]>()).ToList();
        }

        /// <summary>
        /// Page and size become path segments: currentPage 2 with recordsPerPage 25 posts the
        /// filter to .../api/workflow/queue/2/25.
        /// </summary>
        public async Task<PaginatedWorkflowQueueItems> GetPaginatedWorkflowQueueItems(WorkflowQueueFilterOptions filter, int currentPage, int recordsPerPage)
        {
            var apiUrl = sessionContext.RelatedProducts.ApiUrl;
            if (apiUrl is null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            return await apiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken).AppendPathSegment("/api/workflow/queue").AppendPathSegment(currentPage).AppendPathSegment(recordsPerPage).PostJsonAsync(filter).ReceiveJson<PaginatedWorkflowQueueItems>();
        }

        /// <summary>
        /// Makes no HTTP call. The static WorkflowStatus list is copied into a new List on a
        /// thread-pool thread.
        /// </summary>
        public async Task<List<WorkflowStatus>> GetWorkflowStatuses()
        {
            return await Task.Run(() =>
            {
                return WorkflowStatus.GetAll().ToList();
            });
        }

        public async Task<List<string>> GetWorkflowTypes()
        {
            // GET api/workflow/types, returned as a list of names.
            return (await sessionContext.RelatedProducts.ApiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken).AppendPathSegment("/api/workflow/types").GetJsonAsync<string[]>()).ToList();
        }

        /// <summary>
        /// Returns the id the API sends back for the newly created workflow.
        /// </summary>
        public async Task<uint> AddWorkflow(CreateWorkflowRequest request, CancellationToken cancellation)
        {
            var apiUrl = sessionContext.RelatedProducts.ApiUrl;
            if (apiUrl is null)
            {
                Console.WriteLine("No Zenlaria api url could be found.");
                throw new InvalidOperationException("No Zenlaria api url could be found.");
            }

            try
            {
                return await apiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken).AppendPathSegment("api/workflow").PostJsonAsync(request, cancellation).ReceiveJson<uint>();
            }
            catch (FlurlHttpException ex)
            {
                // Flurl wraps both kinds of failure. An inner HttpRequestException marks a
                // transport-level failure, and anything else is logged as an HTTP error.
                if (ex.Call.Exception is HttpRequestException requestException)
                {
                    Console.WriteLine($"Network error: {requestException.Message}");
                }
                else
                {
                    Console.WriteLine($"HTTP error: {ex.Message}");
                }
                // A bare throw keeps the original stack. The general catch below does not handle
                // it again, because a rethrow escapes sibling catch clauses.
                throw;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"An unexpected error occurred: {ex.Message}");
                throw;
            }
        }

        public async Task<FinishWorkflowResult> FinishWorkflow(uint workflowId)
        {
            try
            {
                // Prepare the event and eventGuid
                var changeEventInfo = new FinishWorkflowEvent();
                // The same GUID goes to both the send and the wait, so the wait matches this
                // request's reply.
                Guid eventGuid = Guid.NewGuid();

                // Send the event to trigger the workflow
                await changeEventInfo.SendEvent(workflowId, sessionContext.RelatedProducts.ApiUrl, sessionContext.ApiKey, sessionContext.AuthenticationToken ?? string.Empty, eventGuid, null);

                // Wait for the response from the workflow
                var responseInfo = await changeEventInfo.WaitForResponse(workflowId, sessionContext.RelatedProducts.ApiUrl, sessionContext.ApiKey, sessionContext.AuthenticationToken ?? string.Empty, eventGuid, 20);

                return responseInfo;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// POST api/workflow/{id}/slot/assign with the assignment as the JSON body; no response
        /// body is read.
        /// </summary>
        public async Task AssignWorkflowSlot(uint workflowId, AssignWorkflowSlot assignment)
        {
            try
            {
                var apiUrl = sessionContext.RelatedProducts.ApiUrl;

                if (apiUrl is null)
                {
                    throw new InvalidOperationException("No zenlaria api url could be found.");
                }

                await apiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken).AppendPathSegment("api/workflow").AppendPathSegment(workflowId).AppendPathSegment("slot/assign").PostJsonAsync(assignment);
            }
            catch (Exception ex)
            {
                // Every failure, including the missing-URL check, is logged and then rethrown.
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Get a workflow's activity.
        /// </summary>
        /// <param name="workflowId">ID of Workflow to query.</param>
        /// <param name="componentId">Optional filter to a specific component. If not supplied, entire workflow's activity is retrieved.</param>
        /// <returns>List of activity for the Workflow.</returns>
        public async Task<WorkflowActivity[]> GetWorkflowActivity(uint workflowId, Guid? componentId, CancellationToken cancellation)
        {

            var apiUrl = sessionContext.RelatedProducts.ApiUrl;
            if (apiUrl is null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }
            // The empty array is always replaced by one of the two branches below.
            WorkflowActivity[] response = [];

            // With a component id the path gains one more segment, giving
            // .../api/workflow/7/activity/{guid}. Without one, the whole workflow's activity is
            // requested.
            if (componentId != null)
            {
                response = await apiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken).AppendPathSegment("api/workflow").AppendPathSegment(workflowId).AppendPathSegment("activity").AppendPathSegment(componentId.ToString()).GetJsonAsync<WorkflowActivity[]>(cancellation);
            }
            else
            {

                response = await apiUrl.WithHeader("x-api-key", sessionContext.ApiKey).WithHeader("Authorization", "Bearer " + sessionContext.AuthenticationToken).AppendPathSegment("api/workflow").AppendPathSegment(workflowId).AppendPathSegment("activity").GetJsonAsync<WorkflowActivity[]>(cancellation);
            }

            return response;
        }
    }
}
