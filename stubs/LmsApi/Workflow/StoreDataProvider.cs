// Stand-in for the LMS API's workflow data provider (Zenlaria.Abstractions IDataProvider): collects
// the requests of the workflow's requestors and answers each (arguments, response type) pair from
// the stand-in's Store (customers, loans, employers, vehicles ...) and the WorkflowStore.
using Zenlaria.Abstractions;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Lms.Api.Enumeration.Loan;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.CustomerPortal.Customer;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;
using Customer = Zenlaria.Shared.Workflow.Models.DataProviders.Customer;
using CustomerEmployer = Zenlaria.Shared.Workflow.Models.DataProviders.CustomerEmployer;
using CustomerStatus = Zenlaria.Lms.Api.Enumeration.Customer.CustomerStatus;
using CustomerType = Zenlaria.Lms.Api.Enumeration.CustomerType;
using State = Zenlaria.Shared.Workflow.Models.DataProviders.State;

namespace LmsApi.WorkflowHost;

public class StoreDataProvider : IDataProvider
{
    private readonly Store store;
    private readonly WorkflowStore data;

    public StoreDataProvider(Store store, WorkflowStore data)
    {
        this.store = store;
        this.data = data;
    }

    public Task Process(IEnumerable<IRequestData> requestors)
    {
        var builder = new RequestBuilder();
        foreach (var requestor in requestors)
        {
            requestor.Request(builder);
        }

        foreach (var request in builder.Requests)
        {
            foreach (var receiver in request.Receivers)
            {
                receiver.Deliver(Answer(request.Args, receiver.ResponseType));
            }
        }

        return Task.CompletedTask;
    }

    /// <summary>The answer to one pair; null where the store holds nothing for it.</summary>
    public object Answer(object args, Type responseType) => args switch
    {
        CustomerArgs a when responseType == typeof(Customer) => CustomerOf(a.CustomerId),
        CustomerArgs a when responseType == typeof(CustomerCards) => CardsOf(a.CustomerId),
        CustomerArgs a when responseType == typeof(State) => StateOf(a.CustomerId),
        CustomerArgs a when responseType == typeof(CustomerTreatmentCodes) => TreatmentCodesOf(a.CustomerId),
        CustomerArgs a when responseType == typeof(IEnumerable<CustomerRequestedDocument>) => RequestedDocumentsOf(a.CustomerId),
        CustomerArgs a when responseType == typeof(CustomerEmployer) => EmployerOf(a.CustomerId),
        ApplicationCustomerArgs a when responseType == typeof(ApplicationIntentResponse) => ApplicationIntentResponse.Default,
        ApplicationCustomerArgs a when responseType == typeof(DecisionOFACResult) => new DecisionOFACResult { OFACVerificationStatus = a.CustomerId is uint id && CustomerOf(id) is not null ? DocumentEndpoints.OfacMatches(store, id, true).Count > 0 : null },
        ApplicationCustomerArgs a when responseType == typeof(DecisionMLAResult) => new DecisionMLAResult { MLAVerificationStatus = a.CustomerId is uint id ? CustomerEndpoints.Customers(store).Find(id)?.IsMilitary ?? false : null },
        DecisionEngineLogProviderArgs a when responseType == typeof(DecisionEngineLogProviderResponse) => DocumentEndpoints.LatestLog(store, a.CompanyId, a.CustomerId) is { } log ? new DecisionEngineLogProviderResponse { RequiresRescore = log.RequiresRescore > 0 } : null,
        RuleArgs a when responseType == typeof(RuleValue) => RuleOf(a),
        LoanInfoFromTransHdrArgs a when responseType == typeof(LoanInfo) => LoanOf(a.TransHdrId),
        LoanInfoFromTransHdrArgs a when responseType == typeof(LoanSigningStatus) => SigningOf(a.TransHdrId),
        LoanInfoFromTransHdrArgs a when responseType == typeof(LoanSigningSignerInfo) => SignersOf(a.TransHdrId),
        CustomerRequestedDocumentArgs a when responseType == typeof(BankVerificationProviderResponse) => BankVerificationOf(a.CustomerId),
        ExtendedSlotDataRequest a when responseType == typeof(ExtendedSlotDataResponse) => SlotOf(a),
        VehicleArgs a when responseType == typeof(Vehicle) => VehicleOf(a.VehicleId),
        VehiclePropertyHdrArgs a when responseType == typeof(VehiclePropertyHeaderInfo) => VehiclesOf(a.CustomerId),
        _ => null,
    };

    private Customer CustomerOf(uint customerId)
    {
        var c = CustomerEndpoints.Customers(store).Find(customerId);
        if (c is null)
        {
            return null;
        }

        var phone = CustomerSectionEndpoints.Phones(store).Where(p => p.CustomerId == customerId && !p.IsBad).OrderByDescending(p => p.IsPrimary).FirstOrDefault();
        var bank = CustomerSectionEndpoints.Banks(store).Where(b => b.CustomerId == customerId && b.Status != false).OrderByDescending(b => b.IsPrimary == true).FirstOrDefault();
        var card = CardsFor(customerId).FirstOrDefault(x => x.Status);
        return new Customer
        {
            CustomerId = c.Id,
            CustomerType = (CustomerType)(c.CustomerType ?? 1),
            CustomerStoreId = c.StoreId ?? 0,
            CustomerFirstName = c.FirstName,
            CustomerLastName = c.LastName,
            CustomerStatus = c.StatusId is uint status ? (CustomerStatus)status : null,
            NIN = c.Ssn,
            NINType = (NINType)(c.NinTypeId ?? 1),
            PrimaryPhone = phone?.Number,
            PrimaryPhoneTypeId = phone?.TypeId,
            PrimaryPhoneType = phone?.TypeId is uint typeId ? SystemEndpoints.Options(store, "PhoneTypes").FirstOrDefault(o => o.OptionItemId == typeId)?.Item : null,
            BankNameAndLast4 = bank is null ? null : $"{bank.Name} {Last4(bank.AccountNumber)}",
            CardNameAndLast4 = card is null ? null : $"{card.CardHolder} {card.LastFourDigits}",
            EmailAddress = c.EmailAddress,
            DateOfBirth = c.BirthDateValue,
        };
    }

    private static string Last4(string number) => string.IsNullOrEmpty(number) ? number : number[^Math.Min(4, number.Length)..];

    private List<CustomerCard> CardsFor(uint customerId) => store.Table<CustomerCard>("cards").Where(x => x.CustomerId == customerId);

    private CustomerCards CardsOf(uint customerId) => new()
    {
        Cards = CardsFor(customerId).Where(x => x.Status && !x.IsExpired).Select(x => new CustomerCards.Card
        {
            Id = x.Id ?? 0,
            CardTypeId = x.CardTypeId,
            CardHolder = x.CardHolder,
            CardNumber = x.AccountNumberMasked ?? x.LastFourDigits,
            ExpireMonth = x.ExpireMonth,
            ExpireYear = x.ExpireYear,
        }).ToArray(),
    };

    private State StateOf(uint customerId)
    {
        var address = CustomerSectionEndpoints.Addresses(store).Where(a => a.CustomerId == customerId && a.Status).OrderByDescending(a => a.IsPrimary).FirstOrDefault();
        var state = address is null ? null : SystemEndpoints.States(store).Find(address.StateId);
        return state is null ? null : new State { StateId = state.StateId, Abbrev = state.Abbrev, Name = state.State };
    }

    private CustomerTreatmentCodes TreatmentCodesOf(uint customerId) => new()
    {
        TreatmentCodes = CustomerSectionEndpoints.TreatmentCodes(store).Where(t => t.CustomerId == customerId && t.DeletedOnUTC == null)
            .Select(t => new CustomerTreatmentCodes.TreatmentCode { OptionItemId = t.TreatmentCodeOptId, AppliedOnUTC = t.CreatedOnUTC }).ToList(),
    };

    private IEnumerable<CustomerRequestedDocument> RequestedDocumentsOf(uint customerId) => DocumentEndpoints.Requested(store).Where(r => r.CustomerId == customerId && r.IsActive)
        .Select(r => new CustomerRequestedDocument { CustomerRequestedDocumentId = r.CustomerRequestedDocumentId, CustomerId = r.CustomerId, DocumentTypeId = (uint)r.DocumentType, StatusId = (uint)r.Status, DocumentType = r.DocumentType.ToString() }).ToList();

    private CustomerEmployer EmployerOf(uint customerId)
    {
        var e = CustomerSectionEndpoints.Employers(store).Where(x => x.CustomerId == customerId).OrderByDescending(x => x.IsPrimary).FirstOrDefault();
        return e is null ? null : new CustomerEmployer
        {
            CustomerEmployerId = e.Id,
            EmployerName = e.Name ?? string.Empty,
            PayfrequencyId = e.PayFrequencyId,
            PayfrequencyName = e.PayFreqName ?? string.Empty,
            PayAmount = e.PayAmount,
            LastPayDate = e.PrevPayDate?.ToDateTime(TimeOnly.MinValue),
            LastPayStubDate = e.LastPayStubDate?.ToDateTime(TimeOnly.MinValue),
            IsPrimary = e.IsPrimary,
            IncomeType = e.Type,
        };
    }

    /// <summary>The rule's value for the customer's store, typed by its value (bool: "Boolean"); an unset rule answers null.</summary>
    private RuleValue RuleOf(RuleArgs args)
        => DocumentEndpoints.RuleValues(store, new[] { (Rule)args.RuleId }, CustomerEndpoints.Customers(store).Find(args.CustomerId)?.StoreId ?? 0).Single().Value is { } value
            ? new() { RuleType = value.GetType().Name, Value = value } : null;

    private LoanInfo LoanOf(uint hdrId)
    {
        var loan = CustomerEndpoints.Loans(store).Find(hdrId);
        return loan is null ? null : new LoanInfo
        {
            TransHdrId = loan.HdrId,
            PublicLoanId = loan.LoanId,
            LoanAmount = loan.InitialAmount,
            LoanClassType = (LoanClassType)loan.SysTypeId,
            LoanStatus = (LoanStatus)loan.StatusId,
            AvailableCash = 0m,
            AvailableCredit = 0m,
        };
    }

    private LoanSigningStatus SigningOf(uint hdrId)
    {
        lock (data.Gate)
        {
            var status = data.SigningStatuses.FirstOrDefault(s => s.TransHdrId == hdrId);
            return status is null ? null : Json.Copy<LoanSigningStatus>(status);
        }
    }

    private LoanSigningSignerInfo SignersOf(uint hdrId)
    {
        var status = SigningOf(hdrId);
        var loan = CustomerEndpoints.Loans(store).Find(hdrId);
        return status is null || loan is null ? null : new LoanSigningSignerInfo
        {
            LoanSigningSigners = new List<LoanSigningSigner>
            {
                new() { LoanSignerId = loan.CustomerId, SignerType = "Primary", IsComplete = status.IsComplete, CompletedDateUTC = status.CompletedOn },
            },
        };
    }

    private BankVerificationProviderResponse BankVerificationOf(uint customerId)
        => new() { IBVConfigured = false, IBV = CustomerSectionEndpoints.Banks(store).Where(b => b.CustomerId == customerId).Any(b => !string.IsNullOrEmpty(b.BankTokenId)) };

    /// <summary>The slot's assigned user and the members and supervisors of the slot's team.</summary>
    private ExtendedSlotDataResponse SlotOf(ExtendedSlotDataRequest request)
    {
        Zenlaria.Database.Repository.Workflow.Models.WorkflowAssignmentSlot slot;
        uint? actingUser;
        lock (data.Gate)
        {
            slot = data.Slots.FirstOrDefault(s => s.WorkflowId == request.WorkflowId && s.WorkflowAssignmentSlotGuid == request.WorkflowAssignmentSlotGuid);
            actingUser = data.Workflows.FirstOrDefault(w => w.WorkflowId == request.WorkflowId)?.WorkingUserId;
        }
        var team = slot is null ? null : AdminEndpoints.Teams(store).Find(slot.TeamId);
        return new ExtendedSlotDataResponse
        {
            ActingUserId = actingUser is 0 ? null : actingUser,
            AssignedUserId = slot?.UserId,
            MemberUserIds = team?.MemberUserIds ?? Array.Empty<uint>(),
            SupervisorUserIds = team?.SupervisorUserIds ?? Array.Empty<uint>(),
        };
    }

    private Vehicle VehicleOf(uint vehicleId)
    {
        var v = CustomerSectionEndpoints.Vehicles(store).Find(vehicleId);
        return v is null ? null : new Vehicle
        {
            Id = v.Id,
            Make = v.VehicleMake,
            Model = v.VehicleModel,
            Year = v.VehicleYear?.ToString(),
            Color = v.VehicleColor,
            Vin = v.VehicleVin,
            TagNumber = v.VehicleTagNum,
            TagState = (StateType)(int)(v.VehicleTagStateId ?? 0),
        };
    }

    private VehiclePropertyHeaderInfo VehiclesOf(uint customerId) => new()
    {
        VehiclePropertyHeaderList = CustomerSectionEndpoints.Vehicles(store).Where(v => v.CustomerId == customerId).Select(v => new VehiclePropertyHeaderInfoList
        {
            VehicleMake = v.VehicleMake ?? string.Empty,
            VehicleModel = v.VehicleModel ?? string.Empty,
            VehicleYear = v.VehicleYear,
            MaxLoanAmount = v.MaxLoanAmount,
            PropType = v.PropType,
        }).ToList(),
    };
}
