/*
 * Holds the required-field settings fetched from the system provider, one public property per form
 * type. SetRequiredFields maps the form enum to its model type, fetches it for the given group and
 * stores it in the matching property, leaving the others untouched. The appointments form also
 * reads customer rules for the current user's or customer's store. It lets two notes-optional
 * rules override the fetched flags when notes are required. ClearAllRequiredFields resets every
 * such property to null through reflection.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration.RequiredFields;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Shared.Api.Models.System.RequiredFields;
using Zenlaria.Shared.Api.Models.System;
using GeneralInformationRequiredFields = Zenlaria.Shared.Api.Models.System.RequiredFields.GeneralInformationRequiredFields;
using AddressRequiredFields = Zenlaria.Shared.Api.Models.System.RequiredFields.AddressRequiredFields;
using PhoneRequiredFields = Zenlaria.Shared.Api.Models.System.RequiredFields.PhoneRequiredFields;
using IdentificationRequiredFields = Zenlaria.Shared.Api.Models.System.RequiredFields.IdentificationRequiredFields;
using BankAccountRequiredFields = Zenlaria.Shared.Api.Models.System.RequiredFields.BankAccountRequiredFields;
using EmploymentInformationRequiredFields = Zenlaria.Shared.Api.Models.System.RequiredFields.EmploymentInformationRequiredFields;
using CreditCardsRequiredFields = Zenlaria.Shared.Api.Models.System.RequiredFields.CreditCardsRequiredFields;
using VehicleRequiredFields = Zenlaria.Shared.Api.Models.System.RequiredFields.VehicleRequiredFields;
using CallsRequiredFields = Zenlaria.Shared.Api.Models.System.RequiredFields.CallsRequiredFields;
using AppointmentsRequiredFields = Zenlaria.Shared.Api.Models.System.RequiredFields.AppointmentsRequiredFields;
using ConductorsRequiredFields = Zenlaria.Shared.Api.Models.System.RequiredFields.ConductorsRequiredFields;
using VariousCommentsAndReasonsRequiredFields = Zenlaria.Shared.Api.Models.System.RequiredFields.VariousCommentsAndReasonsRequiredFields;
using AdditionalInformationRequiredFields = Zenlaria.Shared.Api.Models.System.RequiredFields.AdditionalInformationRequiredFields;
using PersonalPropertyRequiredFields = Zenlaria.Shared.Api.Models.System.RequiredFields.PersonalPropertyRequiredFields;

namespace Zenlaria.App.Lms.Services;

/// <summary>
/// Callers set a form, then read its property. The instance holds results between calls, so earlier
/// settings remain until replaced or cleared.
/// </summary>
public class SystemRequiredFieldsService: ISystemRequiredFieldsService
{
    private readonly ISystemProvider systemProvider;
    private readonly IRulesService rulesService;
    private readonly ICustomerService customerService;
    private readonly IUserService userService;

    /// <summary>
    /// Dependencies are stored without null checks. The customer, user and rules services are used
    /// only by the appointments branch.
    /// </summary>
    public SystemRequiredFieldsService(ISystemProvider systemProvider, IRulesService rulesService, ICustomerService customerService, IUserService userService)
    {
        this.systemProvider = systemProvider;
        this.rulesService = rulesService;
        this.customerService = customerService;
        this.userService = userService;
    }

    /// <summary>
    /// Each property stays null until SetRequiredFields runs for its form, and is null again after
    /// ClearAllRequiredFields.
    /// </summary>
    public GeneralInformationRequiredFields GeneralInformationRequiredFields { get; set; }
    public AddressRequiredFields AddressRequiredFields { get; set; }
    public PhoneRequiredFields PhoneRequiredFields { get; set; }
    public IdentificationRequiredFields IdentificationRequiredFields { get; set; }
    public BankAccountRequiredFields BankAccountRequiredFields { get; set; }
    public EmploymentInformationRequiredFields EmploymentInformationRequiredFields { get; set; }
    public CreditCardsRequiredFields CreditCardsRequiredFields { get; set; }
    public VehicleRequiredFields VehicleRequiredFields { get; set; }
    public CallsRequiredFields CallsRequiredFields { get; set; }
    public AppointmentsRequiredFields AppointmentsRequiredFields { get; set; }
    public ConductorsRequiredFields ConductorsRequiredFields { get; set; }
    public VariousCommentsAndReasonsRequiredFields VariousCommentsAndReasonsRequiredFields { get; set; }
    public AdditionalInformationRequiredFields AdditionalInformationRequiredFields { get; set; }
    public PersonalPropertyRequiredFields PersonalPropertyRequiredFields { get; set; }

    /// <summary>
    /// Every case awaits a provider fetch typed to its form and assigns the result to the matching
    /// property, and a later call for the same form overwrites it. Forms with no case throw
    /// ArgumentException naming requiredFieldsForm.
    /// </summary>
    public async Task SetRequiredFields(uint companyId, RequiredFieldsForm requiredFieldsForm, RequiredFieldsGroup requiredFieldsGroup, CancellationToken cancellationToken = default)
    {
        switch (requiredFieldsForm)
        {
            // The case label is the same value passed to the provider as the form argument, so the
            // form and the generic type always agree.
            case RequiredFieldsForm.GeneralInformationRequiredFields:
                GeneralInformationRequiredFields = await systemProvider.GetFormRequiredFields<GeneralInformationRequiredFields>(requiredFieldsForm, requiredFieldsGroup, cancellationToken);
                break;
            
            case RequiredFieldsForm.AddressRequiredFields:
                AddressRequiredFields = await systemProvider.GetFormRequiredFields<AddressRequiredFields>(requiredFieldsForm, requiredFieldsGroup, cancellationToken);
                break;
            
            case RequiredFieldsForm.PhoneRequiredFields:
                PhoneRequiredFields = await systemProvider.GetFormRequiredFields<PhoneRequiredFields>(requiredFieldsForm, requiredFieldsGroup, cancellationToken);
                break;

            case RequiredFieldsForm.IdentificationRequiredFields:
                IdentificationRequiredFields = await systemProvider.GetFormRequiredFields<IdentificationRequiredFields>(requiredFieldsForm, requiredFieldsGroup, cancellationToken);
                break;

            case RequiredFieldsForm.BankAccountRequiredFields:
                BankAccountRequiredFields = await systemProvider.GetFormRequiredFields<BankAccountRequiredFields>(requiredFieldsForm, requiredFieldsGroup, cancellationToken);
                break;

            case RequiredFieldsForm.EmploymentInformationRequiredFields:
                EmploymentInformationRequiredFields = await systemProvider.GetFormRequiredFields<EmploymentInformationRequiredFields>(requiredFieldsForm, requiredFieldsGroup, cancellationToken);
                break;

            case RequiredFieldsForm.CreditCardsRequiredFields:
                CreditCardsRequiredFields = await systemProvider.GetFormRequiredFields<CreditCardsRequiredFields>(requiredFieldsForm, requiredFieldsGroup, cancellationToken);
                break;

            case RequiredFieldsForm.VehicleRequiredFields:
                VehicleRequiredFields = await systemProvider.GetFormRequiredFields<VehicleRequiredFields>(requiredFieldsForm, requiredFieldsGroup, cancellationToken);
                break;

            case RequiredFieldsForm.CallsRequiredFields:
                CallsRequiredFields = await systemProvider.GetFormRequiredFields<CallsRequiredFields>(requiredFieldsForm, requiredFieldsGroup, cancellationToken);
                break;

            case RequiredFieldsForm.AppointmentsRequiredFields:
                // The fetched model is stored first, so the rule overrides below change the same
                // object callers read from the property.
                AppointmentsRequiredFields = await systemProvider.GetFormRequiredFields<AppointmentsRequiredFields>(requiredFieldsForm, requiredFieldsGroup, cancellationToken);

                //Get properties of Customer and AppointmentsRequiredFields required to enforce notes
                var customer = await customerService.GetCustomer();
                // The user's store wins. Store 0 on the user means none, so the customer's store
                // is used instead.
                var userStoreId = (await userService.GetUser()).StoreId;
                // For example, user store 7 gives 7, user store 0 with a customer at store 12
                // gives 12, and user store 0 with no customer gives 0.
                var storeId = userStoreId == 0 ? (customer != null ? customer?.StoreId : 0) : userStoreId;
                // Reads the customer rule set for that store with loan model 0, which may come
                // from the rules service cache. A null store id becomes 0.
                var rules = await rulesService.GetRuleValues(rulesService.CustomerRules(), storeId ?? 0, 0);
                // When notes are not required, the two optional flags keep the values the provider
                // returned.
                if (AppointmentsRequiredFields.IsNotesRequired)
                {
                    // FirstOrDefault picks the first matching rule, so only one value is applied
                    // even if the list repeats it.
                    var isNotesNotReschedulingOptional = rules.FirstOrDefault(x => x.Rule == Rule.IsNotesNotReschedulingOptional);
                    // A rule that is missing or has a null value leaves the fetched flag as it is.
                    if (isNotesNotReschedulingOptional != null && isNotesNotReschedulingOptional.Value != null)
                    {
                        // The rule value is cast to bool and copied onto the form model, replacing
                        // the provider's setting.
                        var fieldValue = (bool)isNotesNotReschedulingOptional.Value;
                        AppointmentsRequiredFields.IsNotesNotReschedulingOptional = fieldValue;
                    }
                    // This rule is handled the same way as the one above but independently, so
                    // either flag can be overridden alone.
                    var isNotesRescheduleOptional = rules.FirstOrDefault(x => x.Rule == Rule.IsNotesRescheduleOptional);
                    if (isNotesRescheduleOptional != null && isNotesRescheduleOptional.Value != null)
                    {
                        var fieldValue = (bool)isNotesRescheduleOptional.Value;
                        AppointmentsRequiredFields.IsNotesRescheduleOptional = fieldValue;
                    }
                }
                
                break;

            case RequiredFieldsForm.ConductorsRequiredFields:
                ConductorsRequiredFields = await systemProvider.GetFormRequiredFields<ConductorsRequiredFields>(requiredFieldsForm, requiredFieldsGroup, cancellationToken);
                break;

            case RequiredFieldsForm.VariousCommentsAndReasonsRequiredFields:
                VariousCommentsAndReasonsRequiredFields = await systemProvider.GetFormRequiredFields<VariousCommentsAndReasonsRequiredFields>(requiredFieldsForm, requiredFieldsGroup, cancellationToken);
                break;

            case RequiredFieldsForm.AdditionalInformationRequiredFields:
                AdditionalInformationRequiredFields = await systemProvider.GetFormRequiredFields<AdditionalInformationRequiredFields>(requiredFieldsForm, requiredFieldsGroup, cancellationToken);
                break;

            case RequiredFieldsForm.PersonalPropertyRequiredFields:
                PersonalPropertyRequiredFields = await systemProvider.GetFormRequiredFields<PersonalPropertyRequiredFields>(requiredFieldsForm, requiredFieldsGroup, cancellationToken);
                break;

            default:
                // Reached for any form value not listed above, and no property changes in that
                // case.
                throw new System.ArgumentException("No Required Fields are available for the provided RequiredFieldsForm", nameof(requiredFieldsForm));
        }
    }

    public void ClearAllRequiredFields()
    {
        // GetType reads the runtime type's public properties and keeps those whose name contains
        // RequiredField, which here are all fourteen form properties.
        var requiredFieldProperties = GetType().GetProperties().Where(x => x.Name.Contains("RequiredField"));

        foreach (var prop in requiredFieldProperties)
        {
            // Setting null drops the stored models, so SetRequiredFields must run again before a
            // form's settings are available.
            prop.SetValue(this, null);
        }
    }
}
