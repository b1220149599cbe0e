// Stand-in for the LMS API's workflow data accessor (004 IWorkflowDataAccessor): definitions,
// attachments, activity log and details in the WorkflowStore; loans, spouses, states, document types
// and treatment codes in the stand-in's Store.
using Zenlaria.Database.Model;
using Zenlaria.Database.Repository.Workflow.Interfaces;
using Zenlaria.Database.Repository.Workflow.Models;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Customer;
using CustomerCallLog = Zenlaria.Shared.Api.Models.Customer.CustomerCallLog;
using LoanSigningStatus = Zenlaria.Shared.Workflow.Models.DataProviders.LoanSigningStatus;
using CustomerSpouse = Zenlaria.Shared.Api.Models.Customer.CustomerSpouse;
using Zenlaria.Shared.Api.Models.Loan;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Shared.Workflow.Models;

namespace LmsApi.WorkflowHost;

public class StoreWorkflowDataAccessor : IWorkflowDataAccessor
{
    private readonly WorkflowStore data;
    private readonly Store store;
    private readonly IWorkflowRepository repository;

    public StoreWorkflowDataAccessor(WorkflowStore data, Store store, IWorkflowRepository repository)
    {
        this.data = data;
        this.store = store;
        this.repository = repository;
    }

    public string GetDefinitionConfiguration(uint companyId, uint definitionId)
    {
        lock (data.Gate) return data.Definitions.FirstOrDefault(d => d.CompanyId == companyId && d.Id == definitionId)?.ConfigurationJson;
    }

    /// <summary>Clears the deferral of the loan's signing; false when it was not deferred.</summary>
    public bool SigningStatusRemoveDeferral(uint transactionHeaderId)
    {
        lock (data.Gate)
        {
            var status = data.SigningStatuses.FirstOrDefault(s => s.TransHdrId == transactionHeaderId);
            if (status is null || !status.IsDeferred)
            {
                return false;
            }
            status.IsDeferred = false;
            return true;
        }
    }

    /// <summary>Funds a loan whose signing is complete: it becomes open; an unsigned loan waits on e-signature.</summary>
    public Task<LoanFundingResult> FundLoan(uint transactionHeaderId)
    {
        var loans = CustomerEndpoints.Loans(store);
        var loan = loans.Find(transactionHeaderId);
        if (loan is null)
        {
            return Task.FromResult(new LoanFundingResult(FundLoanResultStatus.VeritecFailed) { ErrorMessage = $"Loan {transactionHeaderId} does not exist." });
        }
        if (loan.Status == "Funded")
        {
            return Task.FromResult(new LoanFundingResult(FundLoanResultStatus.LoanAlreadyFunded, transactionHeaderId));
        }

        LoanSigningStatus signing;
        lock (data.Gate) signing = data.SigningStatuses.FirstOrDefault(s => s.TransHdrId == transactionHeaderId);
        if (signing is not null && !signing.IsComplete)
        {
            return Task.FromResult(new LoanFundingResult(FundLoanResultStatus.LoanRequiresSignature, transactionHeaderId));
        }

        loan.Status = "Funded";
        loan.FullStatus = "Funded";
        loans.Save(loan);
        return Task.FromResult(new LoanFundingResult(FundLoanResultStatus.Success, transactionHeaderId));
    }

    /// <summary>A new loan with the old one's terms; the old one is voided.</summary>
    public Task<uint> ReoriginateLoan(uint transactionHeaderId)
    {
        var loans = CustomerEndpoints.Loans(store);
        var old = loans.Find(transactionHeaderId) ?? throw new ArgumentException($"Loan {transactionHeaderId} does not exist.");
        var copy = Json.Copy<LoanRecord>(old);
        copy.HdrId = 0;
        copy.OrigDate = DateTime.Today;
        var id = loans.Save(copy);
        copy.LoanId = $"{old.LoanId}-R{id}";
        loans.Save(copy);
        old.Status = "Voided";
        old.FullStatus = "Voided";
        loans.Save(old);
        return Task.FromResult(id);
    }

    public uint AddActivityLog(uint workflowId, uint companyId, DateTime eventDateUTC, UserId userId, Guid? componentGuid, string componentName, ActivityCategory activityCategory, string description, string ipAddress)
        => repository.AddActivityLog(workflowId, companyId, eventDateUTC, userId, componentGuid, componentName, activityCategory, description, ipAddress);

    public void UpdateWorkflowDetailRecords(uint companyId, UserId userId, uint workflowId, List<WorkflowQueueDetail> details)
        => repository.SetDetails(workflowId, companyId, userId, details.Select(d => new WorkflowDetail
        {
            WorkflowId = workflowId,
            Key = d.Key,
            StringValue = d.StringValue,
            DecimalValue = d.DecimalValue,
            DatetimeValue = d.DatetimeValue,
            SortOrder = d.SortOrder,
        }).ToList());

    public uint AddCustomerSpouseRecord(uint companyId, uint userId, uint customerId, uint workflowId, string firstName, string lastName, string address, string city, uint stateId, string zipCode)
    {
        var state = SystemEndpoints.States(store).Find(stateId);
        return CustomerSectionEndpoints.Spouses(store).Save(new CustomerSpouse
        {
            CustomerId = customerId,
            WorkflowId = workflowId,
            IsActive = true,
            FirstName = firstName,
            LastName = lastName,
            Address = address,
            City = city,
            StateId = stateId,
            StateAbbreviation = state?.Abbrev,
            PostalCode = zipCode,
        });
    }

    public void SetCustomerSpousesInactive(uint customerId)
    {
        var spouses = CustomerSectionEndpoints.Spouses(store);
        foreach (var spouse in spouses.Where(s => s.CustomerId == customerId && s.IsActive))
        {
            spouse.IsActive = false;
            spouses.Save(spouse);
        }
    }

    public void SaveAttachmentPoints(uint companyId, uint workflowId, WorkflowInstanceProperties instanceProperties)
        => repository.UpdateWorkflowAttachmentPoints(companyId, workflowId, instanceProperties.AttachmentPoints.Select(a => new WorkflowAttachment
        {
            CompanyId = companyId,
            WorkflowId = workflowId,
            WorkflowAttachmentType = a.AttachmentType,
            AttachmentId = a.AttachmentId,
            Priority = a.Priority,
        }));

    public uint CreateCustomerCallLogEntry(CustomerCallLog callLog, IEnumerable<uint> transactionHeaderIds)
    {
        lock (data.Gate)
        {
            var id = data.NextId();
            var row = Json.Copy<CustomerCallLog>(callLog);
            row.CustomerCallLogId = id;
            data.CallLogs.Add(row);
            return id;
        }
    }

    public void SaveCustomFieldValues(uint companyId, uint? customerId, uint userId, uint customField, string customFieldText)
        => repository.SaveFieldValue(companyId, customerId, userId, customField, customFieldText);

    public Task<Dictionary<string, string>> GetExtDocumentTypes()
        => Task.FromResult((store.Value<List<ExtDocTypeModel>>("extDocTypes") ?? new()).ToDictionary(t => t.ExtDocTypeId.ToString(), t => t.DisplayName));

    public Task<Dictionary<string, string>> GetStates()
        => Task.FromResult(SystemEndpoints.States(store).All().ToDictionary(s => s.StateId.ToString(), s => s.State));

    public Dictionary<string, string> GetTreatmentCodes(uint companyId)
        => SystemEndpoints.Options(store, "DecisionEngineTreatmentCodes").ToDictionary(o => o.OptionItemId.ToString(), o => o.Item);

    public void CompleteMobileMoneyApproval(uint companyId, uint mobileMoneyapprovalId)
    {
        lock (data.Gate) data.CompletedMobileMoneyApprovals.Add(mobileMoneyapprovalId);
    }

    public Task<bool> DeactivateDocumentsByRecord(string componentId)
    {
        lock (data.Gate) data.DeactivatedDocumentRecords.Add(componentId);
        return Task.FromResult(true);
    }
}
