/*
 * Turns edits made to individual workflow steps into change events and direct HTTP calls against a
 * remote API. The API's base address, API key and bearer token all come from the shared session
 * context. Most update methods follow one sequence: fail if no API URL is configured, quietly do
 * nothing when the step has no workflow id, and copy the step's fields onto a step-specific event
 * object. They then send that event tagged with a fresh Guid and register the same Guid with the
 * supplied event service under the workflow id. A few methods instead call endpoints directly
 * through Flurl and return the decoded JSON, and every public method logs the exception message to
 * the console and rethrows it.
 */
namespace Zenlaria.App.Lms.Providers;

using Flurl;
using Flurl.Http;
using Newtonsoft.Json;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Workflow.Models;
using Zenlaria.App.Lms.Core;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Workflow.Models;

/// <summary>
/// The only state is the session context reference, and each method reads the URL, key and token
/// from it again at call time, so a session value changed between calls is picked up by the next
/// call.
/// </summary>
public class WorkflowStepProvider : IWorkflowStepProvider
{
    /// <summary>
    /// Supplies the API base URL through RelatedProducts, the value sent as the x-api-key header,
    /// and the bearer token; it is assigned once in the constructor and never replaced.
    /// </summary>
    private readonly SessionContext sessionContext;

    /// <summary>
    /// Initializes a new instance of the <see cref="WorkflowStepProvider"/> class.
    /// </summary>
    public WorkflowStepProvider(SessionContext sessionContext, ProfileProvider profileProvider)
    {
        // Rejecting null here is what lets most methods dereference sessionContext without
        // checking it first.
        this.sessionContext = sessionContext ?? throw new ArgumentNullException(nameof(sessionContext));
    }

    /// <inheritdoc />
    public async Task<IWorkflow> LoanSigningStatusStep_RemoveDeferral(uint workflowId, Guid componentId)
    {
        // Posts to the step's remove-deferral endpoint and returns the refreshed workflow; for
        // workflowId 42 the request path becomes
        // /api/workflow/steps/loansigningstatus/42/{componentId}/removedeferral, since each
        // AppendPathSegment joins with a single slash even though the first segment starts with
        // one.
        try
        {
            // The URL is read once into a local so the null check and the request use the same
            // value.
            string? zenlariaApiUrl = this.sessionContext.RelatedProducts.ApiUrl;

            // Checked before anything is built, so a missing configuration fails with
            // InvalidOperationException before any header or path exists.
            if (zenlariaApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            // The Authorization header is built by interpolation, so a null token yields just
            // "Bearer " with nothing after it; a non-success HTTP status makes Flurl throw, and
            // that exception reaches the catch below.
            var response = await zenlariaApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("/api/workflow/steps/loansigningstatus")
                .AppendPathSegment(workflowId)
                .AppendPathSegment(componentId)
                .AppendPathSegment("removedeferral")
                .PostAsync()
                .ReceiveJson<Zenlaria.App.Components.Workflow.Models.Workflow>();

            // ReceiveJson gives null only when the body is JSON null; that case is reported as a
            // refresh failure instead of being returned.
            if (response != null)
            {
                // The envelope's ComponentData is itself a JSON string, so it is deserialized a
                // second time with WorkflowSerializationSettings into the LMS workflow type; the
                // null-forgiving operator only silences the compiler, so ComponentData holding the
                // text null would still return null.
                return JsonConvert.DeserializeObject<Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Workflow>(response.ComponentData, new WorkflowSerializationSettings())!;
            }
            else
            {
                throw new InvalidOperationException("Workflow could not be refreshed.");
            }
        }
        catch (Exception ex)
        {
            // Only the message is written; the bare throw that follows rethrows the same exception
            // with its stack trace intact, so this catch adds logging without changing what
            // callers receive.
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates step in workflow to match client.
    /// </summary>
    /// <param name="step">Step to update.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public void UpdateGenericInputStepProperties(GenericDataInputStep step, IProcessEventService eventService)
    {
        // Sends the generic input step's verification status, generic value and custom field text
        // as one change event; the method returns nothing, and the registered Guid is the only
        // handle the event service gets for this change.
        try
        {
            // With no base URL the method throws before reading anything from the step.
            if (this.sessionContext.RelatedProducts.ApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            // A step with no instance properties or no workflow id is not attached to a workflow;
            // the method then returns without sending, registering or raising an error.
            if (step.InstanceProperties?.WorkflowId != null)
            {
                GenericDataInputStepPropertiesChangedEvent changeEvent = new ();
                changeEvent.NewVerificationStatus = step.VerificationStatus;
                changeEvent.GenericValue = step.GenericValue;
                changeEvent.CustomFieldText = step.CustomFieldText;

                // One Guid identifies this change both in the sent event and in the event service
                // registration; creating it once before either call keeps the two sides matching.
                Guid eventGuid = Guid.NewGuid();

                // A missing authentication token is passed as an empty string rather than null,
                // and WorkflowId is known to be non-null from the check above, so .Value cannot
                // throw here.
                changeEvent.SendEvent(
                    step.InstanceProperties.WorkflowId!.Value,
                    this.sessionContext.RelatedProducts.ApiUrl,
                    this.sessionContext.ApiKey,
                    this.sessionContext.AuthenticationToken ?? string.Empty,
                    eventGuid,
                    step.WorkflowComponentId);

                // The registration uses the same workflow id the event was sent for; the cast
                // unwraps the nullable id to uint.
                eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates step in workflow to match client.
    /// </summary>
    /// <param name="step">Step to update.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public void UpdateDocumentVerificationStepProperties(DocumentVerificationStep step, IProcessEventService eventService)
    {
        // Same send-then-register sequence as the generic input step, but only the verification
        // status travels with this event.
        try
        {
            if (this.sessionContext.RelatedProducts.ApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            if (step.InstanceProperties?.WorkflowId != null)
            {
                DocumentVerificationStepPropertiesChangedEvent changeEvent = new ();
                changeEvent.NewVerificationStatus = step.VerificationStatus;

                Guid eventGuid = Guid.NewGuid();

                changeEvent.SendEvent(
                    step.InstanceProperties.WorkflowId!.Value,
                    this.sessionContext.RelatedProducts.ApiUrl,
                    this.sessionContext.ApiKey,
                    this.sessionContext.AuthenticationToken ?? string.Empty,
                    eventGuid,
                    step.WorkflowComponentId);

                eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates step in workflow to match client.
    /// </summary>
    /// <param name="step">Step to update.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public void UpdateOFACStepProperties(OFACVerificationStep step, IProcessEventService eventService)
    {
        // Sends the OFAC step's manual verification choice as the event's new status, plus the
        // whitelist flag when it is set.
        try
        {
            if (this.sessionContext.RelatedProducts.ApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            if (step.InstanceProperties?.WorkflowId != null)
            {
                OFACVerificationStepPropertiesChangedEvent changeEvent = new ()
                {
                    NewVerificationStatus = step.OfacManualVerification,
                };

                // Only a true value is copied; for any other value the event keeps the
                // IsWhitelisted it was constructed with, so this path can set the flag but never
                // explicitly clears it.
                if (step.IsWhitelisted == true)
                {
                    changeEvent.IsWhitelisted = true;
                }

                Guid eventGuid = Guid.NewGuid();

                changeEvent.SendEvent(
                    step.InstanceProperties.WorkflowId!.Value,
                    this.sessionContext.RelatedProducts.ApiUrl,
                    this.sessionContext.ApiKey,
                    this.sessionContext.AuthenticationToken ?? string.Empty,
                    eventGuid,
                    step.WorkflowComponentId);

                // Registered only after SendEvent returns; an exception from the send skips the
                // registration and goes to the catch.
                eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates step in workflow to match client.
    /// </summary>
    /// <param name="step">Step to update.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public void UpdateEmploymentAndIncomeVerificationStepProperties(EmploymentAndIncomeVerificationStep step, IProcessEventService eventService)
    {
        // Packs the five verification flags and the last pay stub date into one
        // WorkflowStepEmploymentAndIncomeVerification object carried by the event.
        try
        {
            if (this.sessionContext.RelatedProducts.ApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            if (step.InstanceProperties?.WorkflowId != null)
            {
                // make event
                EmploymentAndIncomeVerificationChangedEvent changeEvent = new ();
                // Names differ in casing between the two sides (IsPayDateVerified feeds
                // IsPaydateVerified), so renaming either property means updating this mapping by
                // hand.
                changeEvent.VerificationFlags = new WorkflowStepEmploymentAndIncomeVerification()
                {
                    ArePayrollDetailsVerified = step.ArePayrollDetailsVerified,
                    IsIncomeSourceVerified = step.IsIncomeSourceVerified,
                    IsPayAmountVerified = step.IsPayAmountVerified,
                    IsPaydateVerified = step.IsPayDateVerified,
                    IsPayFrequencyVerified = step.IsPayFrequencyVerified,
                    LastPayStubDate = step.LastPayStubDate,
                };

                Guid eventGuid = Guid.NewGuid();

                changeEvent.SendEvent(
                    step.InstanceProperties.WorkflowId!.Value,
                    this.sessionContext.RelatedProducts.ApiUrl,
                    this.sessionContext.ApiKey,
                    this.sessionContext.AuthenticationToken ?? string.Empty,
                    eventGuid,
                    step.WorkflowComponentId);

                eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates the last pay stub date of the customer's primary employer.
    /// </summary>
    /// <param name="customerId">customer to update.</param>
    /// <param name="date">new date value.</param>
    public async Task<bool> UpdatePrimaryEmployerLastPayStubDate(uint customerId, DateTime date)
    {
        // Unlike the step senders, this posts straight to the customer employer endpoint and
        // returns the server's JSON boolean, with no event object and no registration.
        try
        {
            string? zenlariaApiUrl = this.sessionContext.RelatedProducts.ApiUrl;

            if (zenlariaApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            // The body is a CustomerEmployerLastPayStubDate serialized as JSON, with the date
            // passed exactly as the caller gave it; a non-success status throws from Flurl instead
            // of returning false.
            return await zenlariaApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("/api/customer/employers/updatelastpaystubdate")
                .PostJsonAsync(new CustomerEmployerLastPayStubDate()
                {
                    CustomerId = customerId,
                    LastPayStubDate = date,
                })
                .ReceiveJson<bool>();
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates step in workflow to match client.
    /// </summary>
    /// <param name="step">Step to update.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public void UpdateCustomerContactVerificationStepProperties(VerifyCustomerContactStep step, IProcessEventService eventService)
    {
        // Sends whether contact happened and by which means; the step's CommunicationMethod is
        // carried in the event's ContactMethod.
        try
        {
            if (this.sessionContext.RelatedProducts.ApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            if (step.InstanceProperties?.WorkflowId != null)
            {
                VerifyCustomerContactStepChangedEvent changeEvent = new ();
                changeEvent.DidCommunicate = step.DidCommunicate;
                changeEvent.ContactMethod = step.CommunicationMethod;

                Guid eventGuid = Guid.NewGuid();

                changeEvent.SendEvent(
                    step.InstanceProperties.WorkflowId!.Value,
                    this.sessionContext.RelatedProducts.ApiUrl,
                    this.sessionContext.ApiKey,
                    this.sessionContext.AuthenticationToken ?? string.Empty,
                    eventGuid,
                    step.WorkflowComponentId);

                eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates step in workflow to match client.
    /// </summary>
    /// <param name="step">Step to update.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public void UpdateMultiChecklistStepProperties(MultiChecklistStep step, IDictionary<int, bool> itemsToChange, IProcessEventService eventService)
    {
        // The checklist changes come from the caller rather than from the step; the step supplies
        // only its workflow id and component id.
        try
        {
            if (this.sessionContext.RelatedProducts.ApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            if (step.InstanceProperties?.WorkflowId != null)
            {
                MultiChecklistStepCheckBoxChangedEvent changeEvent = new ();
                // Entries map an int key to a bool state; an empty dictionary still produces a
                // sent and registered event.
                changeEvent.ItemsToUpdate = itemsToChange;

                Guid eventGuid = Guid.NewGuid();

                changeEvent.SendEvent(
                    step.InstanceProperties.WorkflowId!.Value,
                    this.sessionContext.RelatedProducts.ApiUrl,
                    this.sessionContext.ApiKey,
                    this.sessionContext.AuthenticationToken ?? string.Empty,
                    eventGuid,
                    step.WorkflowComponentId);

                eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates step in workflow to match client.
    /// </summary>
    /// <param name="step">Step to update.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    /// <param name="saveToCustomer">Value to update the customer record with.</param>
    public void UpdateSpousalConsentStep(SpousalConsentStep step, IProcessEventService eventService, bool saveToCustomer = false)
    {
        // saveToCustomer defaults to false and is forwarded unchanged on the event, so callers
        // must opt in explicitly to set it.
        try
        {
            if (this.sessionContext.RelatedProducts.ApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            if (step.InstanceProperties?.WorkflowId != null)
            {
                SpousalConsentStepPropertiesChangedEvent changeEvent = new ();
                // All spouse fields are copied every time, even when IsCustomerMarried is false,
                // so the event always carries the step's full spouse snapshot.
                changeEvent.IsCustomerMarried = step.IsCustomerMarried;
                changeEvent.SaveToCustomer = saveToCustomer;
                changeEvent.SpouseAddress = step.SpouseAddress;
                changeEvent.SpouseCity = step.SpouseCity;
                changeEvent.SpouseFirstName = step.SpouseFirstName;
                changeEvent.SpouseLastName = step.SpouseLastName;
                changeEvent.SpouseSharesAddress = step.SpouseSharesAddress;
                // The step's SpouseState is sent under the event's SpouseStateId.
                changeEvent.SpouseStateId = step.SpouseState;
                changeEvent.SpouseZipCode = step.SpouseZipCode;

                Guid eventGuid = Guid.NewGuid();

                changeEvent.SendEvent(
                    step.InstanceProperties.WorkflowId!.Value,
                    this.sessionContext.RelatedProducts.ApiUrl,
                    this.sessionContext.ApiKey,
                    this.sessionContext.AuthenticationToken ?? string.Empty,
                    eventGuid,
                    step.WorkflowComponentId);

                eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates the MLA verification step.
    /// </summary>
    /// <param name="step">Step to update.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public void UpdateMLAVerificationStep(MLAVerificationStep step, IProcessEventService eventService)
    {
        // Uses an early return instead of a nested block, but the outcome matches the other
        // senders: with no workflow id nothing is sent.
        try
        {
            if (this.sessionContext.RelatedProducts.ApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            if (step.InstanceProperties?.WorkflowId == null)
            {
                return;
            }

            MLAVerificationStepPropertiesChangedEvent changeEvent = new ();
            // The step's VerificationStatus is carried as the event's VerificationOption.
            changeEvent.VerificationOption = step.VerificationStatus;

            Guid eventGuid = Guid.NewGuid();

            changeEvent.SendEvent(
                step.InstanceProperties.WorkflowId!.Value,
                this.sessionContext.RelatedProducts.ApiUrl,
                this.sessionContext.ApiKey,
                this.sessionContext.AuthenticationToken ?? string.Empty,
                eventGuid,
                step.WorkflowComponentId);

            eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates the Belize Identification Step.
    /// </summary>
    /// <param name="step">Step to update.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public void UpdateBelizeIdentificationStep(BelizeIdentificationStep step, IProcessEventService eventService)
    {
        // Sends the identification step's verification choices wrapped in a
        // WorkflowStepBelizeIdentification object, using the same early-return guard.
        try
        {
            if (this.sessionContext.RelatedProducts.ApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            if (step.InstanceProperties?.WorkflowId == null)
            {
                return;
            }

            BelizeIdentificationStepPropertiesChangedEvent changeEvent = new ();
            // The three DocumentVerified flags are copied independently; nothing here checks how
            // many of Yes, No and NA are set at once.
            changeEvent.StepData = new WorkflowStepBelizeIdentification()
            {
                VerifiedBySSB = step.VerifiedBySSB,
                VerificationMethod = step.VerificationMethod,
                DocumentVerifiedYes = step.DocumentVerifiedYes,
                DocumentVerifiedNo = step.DocumentVerifiedNo,
                DocumentVerifiedNA = step.DocumentVerifiedNA,
            };

            Guid eventGuid = Guid.NewGuid();

            changeEvent.SendEvent(
                step.InstanceProperties.WorkflowId!.Value,
                this.sessionContext.RelatedProducts.ApiUrl,
                this.sessionContext.ApiKey,
                this.sessionContext.AuthenticationToken ?? string.Empty,
                eventGuid,
                step.WorkflowComponentId);

            eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Performs belize verification based on the data in a step.
    /// </summary>
    /// <param name="step">Step to verify.</param>
    /// <returns>Response representing what was returned.</returns>
    public async Task<WorkflowStepBelizeVerificationResponse> BelizeVerification(BelizeIdentificationStep step)
    {
        // Asks the API to run the identification check for the step's customer and returns the
        // decoded response; no event is sent and the event service is not involved.
        try
        {
            string? zenlariaApiUrl = this.sessionContext.RelatedProducts.ApiUrl;

            if (zenlariaApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            // Unlike the update methods, missing instance properties are an error here, because
            // the customer id for the URL is read from them.
            if (step.InstanceProperties is null)
            {
                throw new InvalidOperationException("Step instance properties not initialized.");
            }

            // Issues a GET to /api/workflow/steps/belizeidentification/verify/{customerId}, so for
            // customer 7 the final segment is 7; a non-success status makes Flurl throw.
            return await zenlariaApiUrl
                .WithHeader("x-api-key", this.sessionContext.ApiKey)
                .WithHeader("Authorization", $"Bearer {this.sessionContext.AuthenticationToken}")
                .AppendPathSegment("/api/workflow/steps/belizeidentification/verify")
                .AppendPathSegment(step.InstanceProperties.CustomerId)
                .GetJsonAsync<WorkflowStepBelizeVerificationResponse>();
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates the bank verification step.
    /// </summary>
    /// <param name="step">Step to update.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public void UpdateBankVerificationStep(BankVerificationStep step, IProcessEventService eventService)
    {
        // Same early-return shape as the MLA update; bank call, IBV, document upload and the two
        // document status values go out together.
        try
        {
            if (this.sessionContext.RelatedProducts.ApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            if (step.InstanceProperties?.WorkflowId == null)
            {
                return;
            }

            // Each payload field takes the step property of the same name.
            BankVerificationStepPropertiesChangedEvent changeEvent = new ();
            changeEvent.StepData = new WorkflowStepBankVerification()
            {
                BankCall = step.BankCall,
                IBV = step.IBV,
                DocUpload = step.DocUpload,
                DocumentUploaded = step.DocumentUploaded,
                DocumentVerified = step.DocumentVerified,
            };

            Guid eventGuid = Guid.NewGuid();

            changeEvent.SendEvent(
                step.InstanceProperties.WorkflowId!.Value,
                this.sessionContext.RelatedProducts.ApiUrl,
                this.sessionContext.ApiKey,
                this.sessionContext.AuthenticationToken ?? string.Empty,
                eventGuid,
                step.WorkflowComponentId);

            eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates the message shown in the LoanTerm Step.
    /// </summary>
    /// <param name="step">The loan term step.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    /// <param name="Message">The new message.</param>
    public async Task LoanTermStepUpdateStateMessage(LoanTermsStep step, IProcessEventService eventService, string Message)
    {
        // No API URL or workflow id guard runs here: a null InstanceProperties throws
        // NullReferenceException and a null WorkflowId makes .Value throw
        // InvalidOperationException, and both are logged and rethrown by the catch.
        try
        {
            LoanTermsStepUpdateStateMessageEvent changeEvent = new()
            {
                Message = Message,
            };

            Guid eventGuid = Guid.NewGuid();

            // SendEvent is awaited, so the registration below runs only after the send completes,
            // and a failed send skips registration.
            await changeEvent.SendEvent(
                step.InstanceProperties.WorkflowId!.Value,
                this.sessionContext.RelatedProducts.ApiUrl!,
                this.sessionContext.ApiKey,
                this.sessionContext.AuthenticationToken ?? string.Empty,
                eventGuid,
                step.WorkflowComponentId);

            // By this point .Value above has already succeeded, so the id is known to be non-null
            // when it is cast for registration.
            eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId!, eventGuid);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Takes the new data in the loan terms data and deploys a new loan.
    /// </summary>
    /// <param name="step">The loan term step.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public async Task LoanTermsStepReoriginateLoan(LoanTermsStep step, IProcessEventService eventService)
    {
        // Sends the step's loan id as a reoriginate event, and requires both a workflow id and a
        // loan id before doing anything.
        try
        {
            if (this.sessionContext.RelatedProducts.ApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            // A loan id of 0 is treated like a missing one: with LoanId 0, or a null LoanId or
            // WorkflowId, nothing is sent or registered and no error is raised.
            if (step.InstanceProperties?.WorkflowId is not null && step.InstanceProperties.LoanId is not null && step.InstanceProperties.LoanId != 0)
            {
                LoanTermsStepReoriginateLoanEvent changeEvent = new ();
                changeEvent.LoanId = (uint)step.InstanceProperties.LoanId;

                Guid eventGuid = Guid.NewGuid();

                // Awaited like the state-message send, so registration happens only once the send
                // has finished without throwing.
                await changeEvent.SendEvent(
                    (uint)step.InstanceProperties.WorkflowId,
                    this.sessionContext.RelatedProducts.ApiUrl,
                    this.sessionContext.ApiKey,
                    this.sessionContext.AuthenticationToken ?? string.Empty,
                    eventGuid,
                    step.WorkflowComponentId);

                eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates the phone number verification step.
    /// </summary>
    /// <param name="step">The step to evaluate.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public void UpdatePhoneNumberVerificationStepProperties(PhoneNumberVerificationStep step, IProcessEventService eventService)
    {
        // Sends the verified state of the cell, home and work phone numbers together with the text
        // opt-in choice.
        try
        {
            if (this.sessionContext.RelatedProducts.ApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            if (step.InstanceProperties?.WorkflowId != null)
            {
                PhoneNumberVerificationStepPropertiesChangedEvent changeEvent = new ();

                changeEvent.CellPhoneVerified = step.CellPhoneVerified;
                changeEvent.HomePhoneVerified = step.HomePhoneVerified;
                changeEvent.WorkPhoneVerified = step.WorkPhoneVerified;
                changeEvent.OptedIntoTexts = step.OptedIntoTexts;

                Guid eventGuid = Guid.NewGuid();

                changeEvent.SendEvent(
                    step.InstanceProperties.WorkflowId!.Value,
                    this.sessionContext.RelatedProducts.ApiUrl,
                    this.sessionContext.ApiKey,
                    this.sessionContext.AuthenticationToken ?? string.Empty,
                    eventGuid,
                    step.WorkflowComponentId);

                eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates step in workflow to match client.
    /// </summary>
    /// <param name="step">Step to update.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public void UpdateCreditReportReviewStepProperties(CreditReportReviewStep step, IProcessEventService eventService)
    {
        // Sends the five credit report review selections in a single event, one per reviewed
        // section.
        try
        {
            if (this.sessionContext.RelatedProducts.ApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            if (step.InstanceProperties?.WorkflowId != null)
            {
                CreditReportReviewStepPropertiesChangedEvent changeEvent = new ();

                changeEvent.FraudAlertsVerifiedType = step.FraudAlertsVerifiedType;
                changeEvent.PublicRecordsVerifiedType = step.PublicRecordsVerifiedType;
                changeEvent.InquiriesVerifiedType = step.InquiriesVerifiedType;
                changeEvent.TradelinesVerifiedType = step.TradelinesVerifiedType;
                changeEvent.IncomeExpenseVerifiedType = step.IncomeExpenseVerifiedType;

                Guid eventGuid = Guid.NewGuid();

                changeEvent.SendEvent(
                    step.InstanceProperties.WorkflowId!.Value,
                    this.sessionContext.RelatedProducts.ApiUrl,
                    this.sessionContext.ApiKey,
                    this.sessionContext.AuthenticationToken ?? string.Empty,
                    eventGuid,
                    step.WorkflowComponentId);

                eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates the property verification step.
    /// </summary>
    /// <param name="step">Step to update.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public void UpdatePropertyVerificationStep(PropertyVerificationStep step, IProcessEventService eventService)
    {
        // The null-conditional chain means a null session context, RelatedProducts or ApiUrl all
        // end in the same InvalidOperationException.
        try
        {
            if (this.sessionContext?.RelatedProducts?.ApiUrl == null)
            {
                throw new InvalidOperationException("No Zenlaria api url could be found.");
            }

            if (step.InstanceProperties?.WorkflowId == null)
            {
                return;
            }

            PropertyVerificationStepPropertiesChangedEvent changeEvent = new ();
            // Both verification values travel together inside one WorkflowStepPropertyVerification
            // object.
            changeEvent.StepData = new WorkflowStepPropertyVerification()
            {
                PropertiesVerified = step.PropertiesVerified,
                IsVerifiedAfterPropertiesUpdated = step.IsVerifiedAfterPropertiesUpdated,
            };

            Guid eventGuid = Guid.NewGuid();

            changeEvent.SendEvent(
                step.InstanceProperties.WorkflowId!.Value,
                this.sessionContext.RelatedProducts.ApiUrl,
                this.sessionContext.ApiKey,
                this.sessionContext.AuthenticationToken ?? string.Empty,
                eventGuid,
                step.WorkflowComponentId);

            eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates the call information step.
    /// </summary>
    /// <param name="step">Step to update.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public void UpdateCallInformationStep(CallInformationStep step, IProcessEventService eventService)
    {
        // Sends the contact type and name, the number dialed and the call result as one event.
        try
        {
            if (this.sessionContext.RelatedProducts.ApiUrl == null)
            {
                throw new InvalidOperationException("No zenlaria api url could be found.");
            }

            if (step.InstanceProperties?.WorkflowId != null)
            {
                CallInformationPropertiesChangedEvent changeEvent = new ();
                changeEvent.ContactType = step.ContactType;
                changeEvent.ContactName = step.ContactName;
                changeEvent.PhoneNumberCalled = step.PhoneNumberCalled;
                changeEvent.CallResult = step.CallResult;

                Guid eventGuid = Guid.NewGuid();

                changeEvent.SendEvent(
                    step.InstanceProperties.WorkflowId!.Value,
                    this.sessionContext.RelatedProducts.ApiUrl,
                    this.sessionContext.ApiKey,
                    this.sessionContext.AuthenticationToken ?? string.Empty,
                    eventGuid,
                    step.WorkflowComponentId);

                eventService.RegisterWorkflowTask((uint)step.InstanceProperties.WorkflowId, eventGuid);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }

    /// <summary>
    /// Updates the steps skippability in the database.
    /// </summary>
    /// <param name="step">Step to update.</param>
    /// <param name="eventService">Event service to use for managing event state.</param>
    public void UpdateStepsSkippability(IWorkflowStep step, IProcessEventService eventService)
    {
        // Takes any IWorkflowStep, so the skip state of every step type goes through this one
        // method.
        try
        {
            if (this.sessionContext?.RelatedProducts?.ApiUrl == null)
            {
                throw new InvalidOperationException("No Zenlaria api url could be found.");
            }

            if (step.InstanceProperties?.WorkflowId == null)
            {
                return;
            }

            // Only the skip flag travels with this event.
            StepSkipChangedEvent changeEvent = new ();
            changeEvent.SkipStep = step.SkipStep;

            Guid eventGuid = Guid.NewGuid();

            changeEvent.SendEvent(
                step.InstanceProperties.WorkflowId!.Value,
                this.sessionContext.RelatedProducts.ApiUrl,
                this.sessionContext.ApiKey,
                this.sessionContext.AuthenticationToken ?? string.Empty,
                eventGuid,
                step.WorkflowComponentId);

            // Registration is keyed by the workflow id already confirmed non-null by the early
            // return above.
            eventService.RegisterWorkflowTask(step.InstanceProperties.WorkflowId.Value, eventGuid);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            throw;
        }
    }
}
