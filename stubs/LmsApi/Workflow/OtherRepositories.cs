// Stand-in for the LMS API's other repositories that workflow components resolve (001
// ICustomerRepository, ICustomerVehiclePropRepository, IMobileMoneyRepository, ILoanRepository,
// ILoanModelRepository, ICustomerEmployerRepository, ICustomerRiskPredictionsRepository,
// IApplicationRepository): only the members the components call answer, from the stand-in's Store
// and the WorkflowStore; any other member throws NotSupportedException.
using System.Reflection;
using Autofac;
using Newtonsoft.Json;
using Zenlaria.Database.MobileMoney;
using Zenlaria.Database.Model;
using Zenlaria.Database.Repository;

namespace LmsApi.WorkflowHost;

public static class OtherRepositories
{
    public static void Register(ContainerBuilder builder)
    {
        Add<ICustomerRepository, CustomerRepositoryMembers>(builder);
        Add<ICustomerVehiclePropRepository, VehicleRepositoryMembers>(builder);
        Add<IMobileMoneyRepository, MobileMoneyRepositoryMembers>(builder);
        Add<ILoanRepository, LoanRepositoryMembers>(builder);
        Add<ILoanModelRepository, LoanModelRepositoryMembers>(builder);
        Add<ICustomerEmployerRepository, EmployerRepositoryMembers>(builder);
        Add<ICustomerRiskPredictionsRepository, RiskPredictionRepositoryMembers>(builder);
        Add<IApplicationRepository, ApplicationRepositoryMembers>(builder);
    }

    /// <summary>A copy into the repository's own model; values the stored row leaves empty keep the model's defaults.</summary>
    private static T CopyOf<T>(object row)
        => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(row, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));

    private static void Add<TInterface, TMembers>(ContainerBuilder builder) where TInterface : class
        => builder.Register(c => CalledMembers<TInterface>.Create(Activator.CreateInstance(typeof(TMembers), c.Resolve<Store>(), c.Resolve<WorkflowStore>())))
            .As<TInterface>().InstancePerLifetimeScope();

    /// <summary>ICustomerRepository.DeactivateDocumentsTiedToWorkflow: the workflow's documents are recorded as deactivated.</summary>
    private class CustomerRepositoryMembers(Store store, WorkflowStore data)
    {
        public Task<bool> DeactivateDocumentsTiedToWorkflow(uint workflowId)
        {
            lock (data.Gate) data.DeactivatedDocumentRecords.Add($"workflow:{workflowId}");
            return Task.FromResult(true);
        }
    }

    /// <summary>ICustomerVehiclePropRepository.GetById: the stored vehicle of the company.</summary>
    private class VehicleRepositoryMembers(Store store, WorkflowStore data)
    {
        public CustomerVehicle GetById(uint companyId, uint vehicleId)
            => CustomerSectionEndpoints.Vehicles(store).Find(vehicleId) is { } vehicle && vehicle.CompanyId == companyId ? CopyOf<CustomerVehicle>(vehicle) : null;
    }

    /// <summary>IMobileMoneyRepository.GetPendingItemByACVOnboardingItemId: the stand-in keeps no mobile money items.</summary>
    private class MobileMoneyRepositoryMembers(Store store, WorkflowStore data)
    {
        public PendingMobileMoneyItem GetPendingItemByACVOnboardingItemId(uint companyId, uint acvOnboardingItemId) => null;
    }
}

/// <summary>ILoanRepository.Get, GetPublicLoanId and GetStore: the stored loans and stores.</summary>
internal class LoanRepositoryMembers(Store store, WorkflowStore data)
{
    public TransactionHeader Get(uint transHeaderId) => CustomerEndpoints.Loans(store).Find(transHeaderId) is { } loan
        ? new TransactionHeader { TransactionHeaderId = loan.HdrId, CompanyId = loan.CompanyId, StoreId = loan.StoreId, StoreLoanModelId = loan.LoanModelId, CustomerId = loan.CustomerId, PrincipalBalance = loan.Balance }
        : null;

    public string GetPublicLoanId(uint transHeaderId) => CustomerEndpoints.Loans(store).Find(transHeaderId)?.LoanId;

    public Zenlaria.Database.Model.Store GetStore(uint storeId) => SystemEndpoints.Stores(store).Find(storeId) is { } row
        ? new Zenlaria.Database.Model.Store { StoreId = storeId, StoreName = row.Name }
        : null;
}

/// <summary>ILoanModelRepository.Get: the seeded store loan models.</summary>
internal class LoanModelRepositoryMembers(Store store, WorkflowStore data)
{
    public StoreLoanModel Get(uint storeLoanModelId) => store.Value<List<StoreLoanModel>>("storeLoanModels")?.FirstOrDefault(m => m.StoreLoanModelId == storeLoanModelId);
}

/// <summary>ICustomerEmployerRepository.GetTotalPay: the pay of the customer's present employers.</summary>
internal class EmployerRepositoryMembers(Store store, WorkflowStore data)
{
    public decimal GetTotalPay(uint companyId, uint customerId)
        => CustomerSectionEndpoints.Employers(store).Where(e => e.CustomerId == customerId && e.IsPresent != false).Sum(e => e.PayAmount ?? 0m);
}

/// <summary>ICustomerRiskPredictionsRepository: the stand-in keeps no payment predictions.</summary>
internal class RiskPredictionRepositoryMembers(Store store, WorkflowStore data)
{
    public AIOntimePaymentPredictions GetLatestAIOntimePaymentPredictionsById(uint companyId, uint customerId) => null;
}

/// <summary>IApplicationRepository.Get: the stored applications.</summary>
internal class ApplicationRepositoryMembers(Store store, WorkflowStore data)
{
    public Application Get(uint companyId, uint applicationId) => CustomerEndpoints.Applications(store).Find(applicationId) is { } row && row.CompanyId == companyId
        ? new Application { ApplicationId = row.Id, CompanyId = row.CompanyId, StoreId = row.StoreId }
        : null;
}

/// <summary>Implements TInterface by handing each call to the target's public method of the same name and parameters.</summary>
public class CalledMembers<TInterface> : DispatchProxy where TInterface : class
{
    private object target;

    public static TInterface Create(object target)
    {
        var proxy = DispatchProxy.Create<TInterface, CalledMembers<TInterface>>();
        ((CalledMembers<TInterface>)(object)proxy).target = target;
        return proxy;
    }

    protected override object Invoke(MethodInfo targetMethod, object[] args)
    {
        var method = target.GetType().GetMethod(targetMethod.Name, BindingFlags.Public | BindingFlags.Instance, targetMethod.GetParameters().Select(p => p.ParameterType).ToArray())
            ?? throw new NotSupportedException($"The stand-in's {typeof(TInterface).Name} does not answer {targetMethod.Name}.");
        return method.Invoke(target, args);
    }
}
