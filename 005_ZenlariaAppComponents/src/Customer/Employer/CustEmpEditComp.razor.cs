/*
 * Edits a copy of one customer's employer or income record in a Telerik form that is built in code
 * rather than in markup. OnInitializedAsync loads lookup lists, rule values and required-field
 * settings, mostly in parallel, then sets display so the form can render. BuildFormItems declares
 * every possible form item, and BuildFormLayout then picks which of them to show, and in what
 * order, from the selected income type. UpdateReqFiedlsByIncomeType derives the reqFields flags,
 * which drive the required-field CSS classes, from the system settings for the same type. On save,
 * HandleValidSubmit validates the form and the custom fields, converts the work hours back, calls
 * SaveEmployer and hands the updated record to the parent through OnEmployerDetailValidSubmit.
 */
using System.Linq;
using System.ComponentModel;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Component;
using Zenlaria.App.Components.CustomFields.Components;
using Zenlaria.App.Components.Helper;
using Zenlaria.App.Components.Validation;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Rules;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Telerik.Blazor.Components;
using Telerik.Blazor;
using Zenlaria.Shared.Api.Models.System.CustomFields;
using System.ComponentModel.DataAnnotations;
using Zenlaria.Lms.Api.Enumeration.RequiredFields;
using Zenlaria.Shared.Api.Models.System.RequiredFields;
using System.Text.Json;
using Zenlaria.Shared.Api.Models.User;
using vNext.BlazorComponents.FluentValidation;

namespace Zenlaria.App.Components.Customer.Employer;

public class CustEmpEditComp : ComponentBase
{
    /// <summary>
    /// Read once in OnInitializedAsync, where its Clone() result becomes the edited model; later
    /// changes to this parameter are not picked up by the form.
    /// </summary>
    [Parameter, EditorRequired]
    public EmployerDetail EmployerDetail { get; set; }

    /// <summary>
    /// Invoked only after SaveEmployer returns, with the edited record whose Id has been set from
    /// the save result.
    /// </summary>
    [Parameter]
    public EventCallback<EmployerDetail> OnEmployerDetailValidSubmit { get; set; }

    [Inject]
    private ICustomerService CustomerService { get; set; }

    [Inject]
    private ISystemService SystemService { get; set; }

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }

    [Inject]
    private ISystemRequiredFieldsService SystemRequiredFieldsService { get; set; }

    [Inject]
    private IRulesService RulesService { get; set; }

    [Inject]
    private IUserService UserService { get; set; }

    /// <summary>
    /// Field names grouped for BuildFormLayout. Each name must match a Field registered in
    /// BuildFormItems, because RenderItems indexes the item dictionary directly. "Id" here is the
    /// country dropdown item, not the employer id.
    /// </summary>
    private static readonly string[] AddressFields = { "Id", "Addr1", "Addr2", "City", "StateId", "Zip", "Phone", "Fax", "Occupation" };
    private static readonly string[] SupervisorFields = { "JobTitle", "Supervisor", "SupervisorPhone", "Department" };
    private static readonly string[] IncomeFields = { "DateEmployed", "DateEmployedEnd", "PayAmount", "PrevPayDate", "PayFrequencyId", "IsDirectDep", "ProofOfIncome" };
    private static readonly string[] VerificationFields = { "EmployerVerificationOption", "LastPayStubDate" };
    private static readonly string[] StatusFields = { "IsPrimary", "IsActive", "CustomFields" };

    /// <summary>
    /// Dropdown data built from option items in OnInitializedAsync: OptionItemId is the value and
    /// Item is the display text.
    /// </summary>
    private List<DdlUInt> proofOfIncomeCustomOptions = new();
    private List<DdlUInt> employerVerificationCustomOptions= new();
    private List<DdlBool> statuses;
    private List<DdlInt> incomeTypes;
    /// <summary>
    /// Holds the selected country, which is not part of activeEmployer. Its Id is bound to the
    /// country dropdown and decides which states are loaded.
    /// </summary>
    private Country country = new ();
    private List<CompanyPay> payFrequencies;
    /// <summary>
    /// Used as the model when the EmployerDetail parameter is null, so the form always has a
    /// non-null model.
    /// </summary>
    private EmployerDetail activeEmployer = new ();
    /// <summary>
    /// Bound to the save button's Enabled attribute. It also acts as a re-entry guard, so a second
    /// submit while a save is awaiting returns at once.
    /// </summary>
    private bool isSubmitButtonEnabled = true;
    /// <summary>
    /// The time pickers work on DateTime?, so only the time of day is meaningful here. The date
    /// part is DateTime.MinValue, as set in OnInitializedAsync.
    /// </summary>
    private DateTime? workHoursStart = null;
    private DateTime? workHoursEnd = null;
    private List<StateModel> states;
    private List<Country> countries;
    /// <summary>
    /// Per-income-type copy of systemReqFields, recomputed by UpdateReqFiedlsByIncomeType. It is
    /// null until initialization finishes, which is why the render code uses ?. on it.
    /// </summary>
    private EmploymentInformationRequiredFields reqFields = null;
    private EmploymentInformationRequiredFields systemReqFields = null;
    /// <summary>
    /// Assigned through the component reference capture in BuildRenderTree. Handlers that use
    /// telerikForm.EditContext depend on the form having rendered at least once.
    /// </summary>
    private TelerikForm telerikForm = null!;
    /// <summary>
    /// Set when an employer that was primary is switched to inactive, and cleared by any other
    /// status or primary change.
    /// </summary>
    private bool showInactiveWarningMessage = false;
    private CustomerEmployerValidator validator;
    /// <summary>
    /// Comes from the CanadianPostalCode rule in SetComponentRules and switches the Zip label
    /// between postal and zip.
    /// </summary>
    private bool isCanadianCustomization = false;
    /// <summary>
    /// Gates BuildRenderTree. It becomes true only as the last step of a successful initialization,
    /// so nothing renders if any load throws.
    /// </summary>
    bool display = false;

    protected override async Task OnInitializedAsync()
    {
        try
        {
            // Edits go to the cloned record; if the parameter is null, the default new
            // EmployerDetail is kept.
            activeEmployer = EmployerDetail?.Clone() ?? activeEmployer;

            // Started first but awaited separately after the lookups. Its result is read from the
            // service's EmploymentInformationRequiredFields property, not from this task.
            Task requiredFieldTask = SystemRequiredFieldsService.SetRequiredFields(activeEmployer.CompanyId, RequiredFieldsForm.EmploymentInformationRequiredFields, RequiredFieldsGroup.Employment);

            // These calls all start before any await, so they run concurrently and are joined by
            // Task.WhenAll below.
            Task<List<CompanyPay>> payFrequenciesTask = CustomerService.GetPayFrequencies();
            Task<OptionItem[]> proofOfIncomeOptionsTask = SystemService.GetOptionItem(Models.OptionClass.ProofOfIncome);
            Task<OptionItem[]> employerVerificationTask = SystemService.GetOptionItem(Models.OptionClass.EmployerVerificationMethods);
            Task<Country> countryTask = SystemService.GetCountryByStateId(activeEmployer.StateId);
            Task<List<Country>> countriesTask = SystemService.GetCountries();
            // SetComponentRules fills User, Customer and isCanadianCustomization as part of the
            // same parallel batch.
            Task rulesTask = SetComponentRules();

            // If any task faults, WhenAll throws and control goes to the catch block, leaving
            // display false. After it completes, the .Result reads below do not block.
            await Task.WhenAll(payFrequenciesTask, proofOfIncomeOptionsTask, employerVerificationTask, countryTask, countriesTask, rulesTask);

            payFrequencies = payFrequenciesTask.Result;
            country = countryTask.Result;
            countries = countriesTask.Result;

            OptionItem[] proofOfIncomeResults = proofOfIncomeOptionsTask.Result;
            OptionItem[] employerVerificationResults = employerVerificationTask.Result;

            proofOfIncomeCustomOptions = proofOfIncomeResults
                .Select(x => new DdlUInt { Id = x.OptionItemId, Type = x.Item })
                .ToList();

            employerVerificationCustomOptions = employerVerificationResults
                .Select(x => new DdlUInt { Id = x.OptionItemId, Type = x.Item })
                .ToList();

            // GetCountryByStateId may return null, for example when the record has no state yet,
            // so a blank Country is used so that Id can be tested.
            if (country == null)
            {
                country = new Country();
            }

            // A country Id of 0 falls back first to the system country and then, if that is also
            // 0, to a fixed id. The states list below always gets a non-zero country id.
            if (country.Id == 0)
            {
                var resultCountry = await SystemService.GetSystemCountry();
                country.Id = resultCountry.Id;

                if (country.Id == 0)
                {
                    country.Id = 246;
                }
            }

            // Loaded only after the country is resolved, because the state list depends on
            // country.Id.
            states = await SystemService.GetStatesByCountryId(country.Id);
            // Status dropdown options: false shows as Inactive and true as Active, with fixed
            // English text.
            statuses = new List<DdlBool>()
            {
                new DdlBool() { Id = false, Type = "Inactive" },
                new DdlBool() { Id = true, Type = "Active" }
            };

            // The order here is the order shown in the income type dropdown; the text comes from
            // each enum value's GetDescription().
            incomeTypes = new List<DdlInt>()
            {
                new DdlInt() { Id = (int)IncomeType.RegularJob, Type = IncomeType.RegularJob.GetDescription() },
                new DdlInt() { Id = (int)IncomeType.Parttime, Type = IncomeType.Parttime.GetDescription()  },
                new DdlInt() { Id = (int)IncomeType.RetiredOrPension, Type = IncomeType.RetiredOrPension.GetDescription() },
                new DdlInt() { Id = (int)IncomeType.Student, Type = IncomeType.Student.GetDescription() },
                new DdlInt() { Id = (int)IncomeType.EmploymentInsurance, Type = IncomeType.EmploymentInsurance.GetDescription() },
                new DdlInt() { Id = (int)IncomeType.Military, Type = IncomeType.Military.GetDescription() },
                new DdlInt() { Id = (int)IncomeType.Other, Type = IncomeType.Other.GetDescription() },
                new DdlInt() { Id = (int)IncomeType.SelfEmployed, Type = IncomeType.SelfEmployed.GetDescription() }
            };


            // Converts TimeOnly to a DateTime on DateTime.MinValue with only hours and minutes
            // kept; for example 14:30:45 becomes 0001-01-01 14:30. Seconds are dropped.
            if (activeEmployer.WorkHoursStart != null)
            {
                this.workHoursStart = DateTime.MinValue.AddHours(activeEmployer.WorkHoursStart.Value.Hour).AddMinutes(activeEmployer.WorkHoursStart.Value.Minute);
            }
            
            if (activeEmployer.WorkHoursEnd != null)
            {
                this.workHoursEnd = DateTime.MinValue.AddHours(activeEmployer.WorkHoursEnd.Value.Hour).AddMinutes(activeEmployer.WorkHoursEnd.Value.Minute);
            }

            // Awaited here rather than in WhenAll, because the service property read next is only
            // filled once this task completes.
            await requiredFieldTask;
            
            // Cloned so the per-income-type changes do not alter the service's own settings
            // object. It is null if the service has none.
            systemReqFields = SystemRequiredFieldsService.EmploymentInformationRequiredFields?.Clone();
            UpdateReqFiedlsByIncomeType();

            // Set last so the form renders only with all lookups, states and required flags in
            // place.
            display = true;
        }
        catch (Exception e)
        {
            // Only the message is written to the console; the exception is not rethrown and the
            // component stays blank.
            Console.WriteLine("Failed OnInitializedAsync with exception: " + e.Message);
        }
    }

    /// <summary>
    /// Rebuilds reqFields from the unmodified system copy on each call, so flags cleared for one
    /// income type do not stay cleared after switching to another. It only turns flags off.
    /// RegularJob, Military and any other type keep the system flags as they are. When
    /// systemReqFields is null, reqFields is left unchanged.
    /// </summary>
    void UpdateReqFiedlsByIncomeType()
    {
        if(systemReqFields != null)
        {
            reqFields = systemReqFields?.Clone();

            switch (activeEmployer.Type)
            {
                // Part-time keeps address, phone and pay requirements but drops the employer name
                // and supervisor-related ones.
                case IncomeType.Parttime: {
                    reqFields.IsEmployerNameRequired = false;
                    reqFields.IsJobTitleRequired = false;
                    reqFields.IsSupervisorRequired = false;
                    reqFields.IsDepartmentRequired = false;
                    break;
                }
                case IncomeType.RetiredOrPension:
                case IncomeType.Student:
                case IncomeType.SelfEmployed:
                case IncomeType.EmploymentInsurance:
                // These types drop the employer name, address, contact and supervisor
                // requirements. The two checks below narrow the result further by type.
                case IncomeType.Other: {
                    reqFields.IsEmployerNameRequired = false;
                    reqFields.IsCountryRequired = false;
                    reqFields.IsAddressRequired = false;
                    reqFields.IsCityRequired = false;
                    reqFields.IsZipOrPostalCodeRequired = false;
                    reqFields.IsStateRequired = false;
                    reqFields.IsPhoneRequired = false;
                    reqFields.IsOccupationRequired = false;
                    reqFields.IsSupervisorRequired = false;
                    reqFields.IsJobTitleRequired = false;
                    reqFields.IsSupervisorRequired = false;
                    reqFields.IsDepartmentRequired = false;
                    
                    // Only Other also drops the employer verification requirement, matching its
                    // layout, which shows no verification fields.
                    if (activeEmployer.Type is IncomeType.Other)
                    {
                        reqFields.IsEmployerVerificationRequired = false;
                    }
                    // SelfEmployed keeps the system pay frequency, amount and last pay date flags.
                    // Retired, Student, EmploymentInsurance and Other clear all three.
                    if(activeEmployer.Type is not IncomeType.SelfEmployed)
                    {
                        reqFields.IsPayFrequencyRequired = false;
                        reqFields.IsPayAmountRequired = false;
                        reqFields.IsLastPayDateRequired = false;
                    }
                    
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Wired both to the form's OnValidSubmit and to the save button's OnClick.
    /// isSubmitButtonEnabled is set to false before the first await, so an overlapping second call
    /// returns immediately.
    /// </summary>
    private async Task HandleValidSubmit()
    {
        // Writes the per-type flags back to the shared service property before the guard, so this
        // happens even when the call returns early.
        SystemRequiredFieldsService.EmploymentInformationRequiredFields = reqFields;

        if (isSubmitButtonEnabled is false)
            return;

        isSubmitButtonEnabled = false;
        try
        {
            // Where/Count runs Validate() on every custom field, so each one gets evaluated. An
            // empty list counts as valid.
            var cfValidated = activeEmployer.CustomFields.Where(item => item.Validate() == false).Count() <= 0;
            // Both the whole form and the custom fields must pass; an early return still runs the
            // finally block that re-enables the button.
            if (await telerikForm.EditContext.ValidateAsync() == false || cfValidated == false)
            {
                return;
            }

            // Converts the picker value back to TimeOnly and drops the MinValue date part; a
            // cleared picker stores null.
            activeEmployer.WorkHoursStart = workHoursStart is not null ? TimeOnly.FromDateTime(Convert.ToDateTime(workHoursStart)) : null;
            activeEmployer.WorkHoursEnd = workHoursEnd is not null ? TimeOnly.FromDateTime(Convert.ToDateTime(workHoursEnd)) : null;

            // SaveEmployer returns the record id; assigning it back means a new record carries its
            // id into the callback.
            var result = await CustomerService.SaveEmployer(activeEmployer);
            activeEmployer.Id = result;

            await OnEmployerDetailValidSubmit.InvokeAsync(activeEmployer);
        }
        finally
        {
            // Runs on success, on failed validation and on an exception, which still propagates,
            // so the button never stays disabled.
            isSubmitButtonEnabled = true;
        }
    }

    void HandleInvalidSubmit() { }

    /// <summary>
    /// Handler for the country dropdown's OnChange; it reloads the states for country.Id as set by
    /// that dropdown's value binding.
    /// </summary>
    private async Task CountryChange(object countryId)
    {
        states = await SystemService.GetStatesByCountryId(country.Id);
    }

    /// <summary>
    /// Treats null as not required. For example, true gives "required-field", while false or null
    /// gives an empty string.
    /// </summary>
    private string GetRequiredFieldClass(bool? isRequired)
    {
        return isRequired ?? false ? "required-field" : string.Empty;
    }

    /// <summary>
    /// Recomputes the required flags, then replaces the form's EditContext with a new one on the
    /// same model, which discards existing validation messages and modified-field state. The layout
    /// follows automatically, because BuildFormLayout reads activeEmployer.Type on each render.
    /// </summary>
    private void OnIncomeTypeChange()
    {
        UpdateReqFiedlsByIncomeType();
        telerikForm.EditContext = new EditContext(activeEmployer);
    }

    /// <summary>
    /// Revalidates the whole form only when a pay frequency is chosen (id above 0) and a last pay
    /// stub date is set; otherwise it does nothing.
    /// </summary>
    private async Task OnPayFrequencyChanged()
    {
        if (activeEmployer.PayFrequencyId > 0)
        {
            if (activeEmployer.LastPayStubDate != null)
            {
                await telerikForm.EditContext.ValidateAsync();
            }
        }
    }

    /// <summary>
    /// Filled by SetComponentRules. Customer.StoreId is also passed to the custom fields editor,
    /// with 0 used while it is null.
    /// </summary>
    private CustomerModel Customer = null;
    private User User = null;

    /// <summary>
    /// Uses the user's store id, or the customer's when the user's is 0. For example, a user
    /// StoreId of 0 with a customer StoreId of 12 loads the rule values for store 12. Only the
    /// CanadianPostalCode rule is read; if it is missing or has a null value,
    /// isCanadianCustomization stays false.
    /// </summary>
    private async Task SetComponentRules()
    {
        User = await UserService.GetUser();
        Customer = await CustomerService.GetCustomer();

        uint storeId = User.StoreId;

        if (storeId is 0)
        {
            storeId = Customer.StoreId;
        }

        var rules = RulesService.CustomerRules();
        var ruleValues = await RulesService.GetRuleValues(rules, storeId);

        var checkboxIsCanadianCustomizationValue = ruleValues.FirstOrDefault(x => x.Rule is Rule.CanadianPostalCode);
        
        if (checkboxIsCanadianCustomizationValue is not null && checkboxIsCanadianCustomizationValue.Value is not null)
        {
            // The rule value is cast straight to bool, so this rule's value is expected to hold a
            // boolean.
            isCanadianCustomization = (bool)checkboxIsCanadianCustomizationValue.Value;
        }
    }

    /// <summary>
    /// The dropdown value arrives as object and is parsed through its string form, so it must read
    /// "True" or "False". For example, a primary employer set to Inactive gets IsPrimary cleared
    /// and the warning shown; any other choice hides the warning.
    /// </summary>
    private async Task OnIsActiveValueChanged(object statusId)
    {
        bool? status = bool.Parse(statusId.ToString());
        activeEmployer.IsActive = status;
        
        if (activeEmployer.IsActive == false && activeEmployer.IsPrimary)
        {
            activeEmployer.IsPrimary = false;
            showInactiveWarningMessage = true;
        }
        else
        {
            showInactiveWarningMessage = false;
        }
        
        // Revalidates the whole form so that rules depending on IsActive or IsPrimary show current
        // messages.
        await telerikForm.EditContext.ValidateAsync();  
    }

    private async Task OnIsPrimaryValueChanged(object isPrimary)
    {
        // Parsed the same way as the status value. Any direct change to primary hides the inactive
        // warning.
        bool newValue = bool.Parse(isPrimary.ToString());
        activeEmployer.IsPrimary = newValue;
        
        showInactiveWarningMessage = false;
        
        await telerikForm.EditContext.ValidateAsync();
    }

    /// <summary>
    /// Renders nothing until initialization succeeds. FormItems declares the items and
    /// FormItemsTemplate lays them out. The sequence numbers are fixed literals, which the render
    /// tree diff relies on.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (!display)
        {
            return;
        }

        builder.OpenComponent<TelerikForm>(0);
        builder.AddAttribute(1, "Model", activeEmployer);
        builder.AddAttribute(2, "Class", "form");
        builder.AddAttribute(3, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
        builder.AddAttribute(4, "OnInvalidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleInvalidSubmit));
        builder.AddAttribute(5, "FormItems", (RenderFragment)BuildFormItems);
        // Telerik passes the items declared in FormItems through this context, and BuildFormLayout
        // chooses which of them appear.
        builder.AddAttribute(6, "FormItemsTemplate", (RenderFragment<FormItemsTemplateContext>)(formContext => layout => BuildFormLayout(layout, formContext)));
        builder.AddAttribute(7, "FormValidation", (RenderFragment)(validation =>
        {
            validation.OpenComponent<FluentValidationValidator>(0);
            validation.AddAttribute(1, "Validator", validator);
            validation.CloseComponent();
        }));
        // An empty FormButtons fragment replaces the form's own buttons, so the TelerikButton
        // below is the only save control.
        builder.AddAttribute(8, "FormButtons", (RenderFragment)(buttons => { }));
        // Captures the form instance for the handlers that reach telerikForm.EditContext.
        builder.AddComponentReferenceCapture(9, form => telerikForm = (TelerikForm)form);
        builder.CloseComponent();

        // Rendered after the form is closed; its OnClick calls HandleValidSubmit directly.
        builder.OpenComponent<TelerikButton>(10);
        builder.AddAttribute(11, "ButtonType", ButtonType.Submit);
        builder.AddAttribute(12, "Enabled", isSubmitButtonEnabled);
        builder.AddAttribute(13, "Class", "btn btn-action btn-primary");
        builder.AddAttribute(14, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleValidSubmit));
        builder.AddAttribute(15, "ChildContent", (RenderFragment)(content => content.AddContent(0, Lang["generic_save_label"].Value)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Registers every item for all income types. Each Field string is the key that BuildFormLayout
    /// and the field-name arrays use to find the item.
    /// </summary>
    private void BuildFormItems(RenderTreeBuilder builder)
    {
        RenderTemplateItem(builder, "Type", template =>
        {
            RenderLabel(template, "income-type", RequiredLabelClass(reqFields?.IsIncomeTypeRequired), "customer_emp_income_type");
            // Its OnChange runs OnIncomeTypeChange, which updates the required flags and resets
            // the EditContext.
            RenderDropDownList(template, "income-type", incomeTypes, "Type", "Id", EventCallback.Factory.Create<object>(this, OnIncomeTypeChange),
                activeEmployer.Type, value => activeEmployer.Type = value, () => activeEmployer.Type, true);
            RenderValidationMessage(template, () => activeEmployer.Type);
        });

        RenderTextItem(builder, "Name", Lang["customer_emp_employer"].Value, GetRequiredFieldClass(reqFields?.IsEmployerNameRequired));

        // Registered under the field name "Id", but its template binds country.Id rather than
        // activeEmployer.Id; "Id" is the name listed in AddressFields.
        RenderTemplateItem(builder, "Id", template =>
        {
            RenderLabel(template, "country", RequiredLabelClass(reqFields?.IsCountryRequired), "customer_emp_country");
            RenderDropDownList(template, "country", countries, "CountryName", "Id", EventCallback.Factory.Create<object>(this, CountryChange),
                country.Id, value => country.Id = value, () => country.Id, true);
            RenderValidationMessage(template, () => country.Id);
        });

        RenderTextItem(builder, "Addr1", Lang["customer_emp_address"].Value, GetRequiredFieldClass(reqFields?.IsAddressRequired));
        RenderTextItem(builder, "Addr2", Lang["customer_emp_suite"].Value);
        RenderTextItem(builder, "City", Lang["customer_emp_city"].Value, GetRequiredFieldClass(reqFields?.IsCityRequired));

        RenderTemplateItem(builder, "StateId", template =>
        {
            RenderLabel(template, "state", RequiredLabelClass(reqFields?.IsStateRequired), "customer_emp_state");
            // The state dropdown has no OnChange handler and uses the default popup height.
            RenderDropDownList(template, "state", states, "State", "StateId", null,
                activeEmployer.StateId, value => activeEmployer.StateId = value, () => activeEmployer.StateId, false);
            RenderValidationMessage(template, () => activeEmployer.StateId);
        });

        // The label key follows the CanadianPostalCode rule; the required class uses the same flag
        // either way.
        RenderTextItem(builder, "Zip", Lang[isCanadianCustomization ? "customer_emp_postal" : "customer_emp_zip"].Value, GetRequiredFieldClass(reqFields?.IsZipOrPostalCodeRequired));
        RenderTextItem(builder, "Phone", Lang["customer_emp_phone"].Value, GetRequiredFieldClass(reqFields?.IsPhoneRequired));
        RenderTextItem(builder, "Fax", Lang["customer_emp_fax"].Value);
        RenderTextItem(builder, "Occupation", Lang["customer_emp_occupation"].Value, GetRequiredFieldClass(reqFields?.IsOccupationRequired));
        RenderTextItem(builder, "JobTitle", Lang["customer_emp_job_title"].Value, GetRequiredFieldClass(reqFields?.IsJobTitleRequired));
        RenderTextItem(builder, "Supervisor", Lang["customer_emp_supervisor"].Value, GetRequiredFieldClass(reqFields?.IsSupervisorRequired));
        RenderTextItem(builder, "SupervisorPhone", Lang["customer_emp_supervisor_phone"].Value);
        RenderTextItem(builder, "Department", Lang["customer_emp_department"].Value, GetRequiredFieldClass(reqFields?.IsDepartmentRequired));

        // Both time pickers use the label target and id "months-at-years" set in RenderTimePicker.
        RenderTemplateItem(builder, "WorkHoursStart", template =>
        {
            RenderLabel(template, "months-at-years", "component-content-header", "customer_emp_start");
            RenderTimePicker(template, workHoursStart, value => workHoursStart = value, () => workHoursStart);
        });

        RenderTemplateItem(builder, "WorkHoursEnd", template =>
        {
            RenderLabel(template, "months-at-years", "component-content-header", "customer_emp_end");
            RenderTimePicker(template, workHoursEnd, value => workHoursEnd = value, () => workHoursEnd);
        });

        RenderTextItem(builder, "WorkHoursNote", Lang["customer_emp_working_hours_note"].Value);

        RenderTemplateItem(builder, "DateEmployed", template =>
        {
            RenderLabel(template, "start-date", RequiredLabelClass(reqFields?.IsIncomeStartDateRequired), "customer_emp_employment_start_date");
            RenderDatePicker(template, "start-date", activeEmployer.DateEmployed, value => activeEmployer.DateEmployed = value, () => activeEmployer.DateEmployed);
            RenderValidationMessage(template, () => activeEmployer.DateEmployed);
        });

        RenderTemplateItem(builder, "DateEmployedEnd", template =>
        {
            RenderLabel(template, "end-date", RequiredLabelClass(reqFields?.IsIncomeEndDateRequired), "customer_emp_employment_end_date");
            RenderDatePicker(template, "end-date", activeEmployer.DateEmployedEnd, value => activeEmployer.DateEmployedEnd = value, () => activeEmployer.DateEmployedEnd);
            RenderValidationMessage(template, () => activeEmployer.DateEmployedEnd);
        });

        RenderTemplateItem(builder, "PayAmount", template =>
        {
            RenderLabel(template, "pay-amount", RequiredLabelClass(reqFields?.IsPayAmountRequired), "customer_emp_pay_amount");
            // A currency-formatted ("C") box with two decimals and no spin arrows, bound to the
            // nullable PayAmount.
            template.OpenComponent<TelerikNumericTextBox<decimal?>>(10);
            template.AddAttribute(11, "Id", "pay-amount");
            template.AddAttribute(12, "Decimals", 2);
            template.AddAttribute(13, "Arrows", false);
            template.AddAttribute(14, "Format", "C");
            template.AddAttribute(15, "Value", activeEmployer.PayAmount);
            template.AddAttribute(16, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, value => activeEmployer.PayAmount = value));
            template.AddAttribute(17, "ValueExpression", (Expression<Func<decimal?>>)(() => activeEmployer.PayAmount));
            template.CloseComponent();
            RenderValidationMessage(template, () => activeEmployer.PayAmount);
        });

        RenderTemplateItem(builder, "PrevPayDate", template =>
        {
            RenderLabel(template, "last-pay-date", RequiredLabelClass(reqFields?.IsLastPayDateRequired), "customer_emp_last_pay_date");
            RenderDatePicker(template, "last-pay-date", activeEmployer.PrevPayDate, value => activeEmployer.PrevPayDate = value, () => activeEmployer.PrevPayDate);
            RenderValidationMessage(template, () => activeEmployer.PrevPayDate);
        });

        RenderTemplateItem(builder, "PayFrequencyId", template =>
        {
            RenderLabel(template, "pay-frequency", RequiredLabelClass(reqFields?.IsPayFrequencyRequired), "customer_emp_pay_frequency");
            RenderDropDownList(template, "pay-frequency", payFrequencies, "Name", "Id", null,
                activeEmployer.PayFrequencyId, value => activeEmployer.PayFrequencyId = value, () => activeEmployer.PayFrequencyId, false);
            RenderValidationMessage(template, () => activeEmployer.PayFrequencyId);
        });

        RenderTextItem(builder, "IsDirectDep", Lang["customer_emp_direct_deposit"].Value);

        RenderTemplateItem(builder, "ProofOfIncome", template =>
        {
            RenderLabel(template, "proof-of-income", RequiredLabelClass(reqFields?.IsProofOfIncomeRequired), "customer_emp_proof_of_income");
            RenderDropDownList(template, "proof-of-income", proofOfIncomeCustomOptions, "Type", "Id", null,
                activeEmployer.ProofOfIncome, value => activeEmployer.ProofOfIncome = value, () => activeEmployer.ProofOfIncome, true);
            RenderValidationMessage(template, () => activeEmployer.ProofOfIncome);
        });

        RenderTemplateItem(builder, "EmployerVerificationOption", template =>
        {
            RenderLabel(template, "employer-verification", RequiredLabelClass(reqFields?.IsEmployerVerificationRequired), "customer_emp_verification");
            RenderDropDownList(template, "employer-verification", employerVerificationCustomOptions, "Type", "Id", null,
                activeEmployer.EmployerVerificationOption, value => activeEmployer.EmployerVerificationOption = value, () => activeEmployer.EmployerVerificationOption, true);
            RenderValidationMessage(template, () => activeEmployer.EmployerVerificationOption);
        });

        RenderTemplateItem(builder, "LastPayStubDate", template =>
        {
            RenderLabel(template, "last_paystub_date", "k-label k-form-label", "customer_emp_last_paystub");
            // The Max of DateTime.Today blocks picking a future pay stub date. This label never
            // carries the required class.
            RenderDatePicker(template, "last_paystub_date", activeEmployer.LastPayStubDate, value => activeEmployer.LastPayStubDate = value, () => activeEmployer.LastPayStubDate, DateTime.Today);
        });

        RenderTemplateItem(builder, "IsPrimary", template =>
        {
            RenderLabel(template, "isPrimaryCheckBox", "k-label k-form-label", "customer_emp_primary");
            // ValueChanged stores the value, and OnChange then runs OnIsPrimaryValueChanged, which
            // sets it again, hides the warning and revalidates.
            template.OpenComponent<TelerikCheckBox<bool>>(10);
            template.AddAttribute(11, "Id", "isPrimaryCheckBox");
            template.AddAttribute(12, "OnChange", EventCallback.Factory.Create<object>(this, OnIsPrimaryValueChanged));
            template.AddAttribute(13, "Value", activeEmployer.IsPrimary);
            template.AddAttribute(14, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => activeEmployer.IsPrimary = value));
            template.AddAttribute(15, "ValueExpression", (Expression<Func<bool>>)(() => activeEmployer.IsPrimary));
            template.CloseComponent();
            RenderValidationMessage(template, () => activeEmployer.IsPrimary);
        });

        RenderTemplateItem(builder, "IsActive", template =>
        {
            RenderLabel(template, "status", "k-label k-form-label", "customer_emp_status");
            RenderDropDownList(template, "status", statuses, "Type", "Id", EventCallback.Factory.Create<object>(this, OnIsActiveValueChanged),
                activeEmployer.IsActive, value => activeEmployer.IsActive = value, () => activeEmployer.IsActive, true);

            // Shown under the status dropdown after a primary employer is made inactive, styled as
            // a form error.
            if (showInactiveWarningMessage)
            {
                template.OpenElement(10, "div");
                template.OpenElement(11, "span");
                template.AddAttribute(12, "class", "k-form-error k-invalid-msg");
                template.AddContent(13, Lang["customer_employer_no_longer_primary"].Value);
                template.AddContent(14, ".");
                template.CloseElement();
                template.CloseElement();
            }
        });

        // The custom fields editor receives the record id, the income category and the store id,
        // and its ValuesChanged replaces activeEmployer.CustomFields.
        RenderTemplateItem(builder, "CustomFields", template =>
        {
            template.OpenComponent<EditCustomFieldValues>(0);
            template.AddAttribute(1, "RecordId", activeEmployer.Id);
            template.AddAttribute(2, "Category", CustomFieldCategory.CustomerIncome);
            template.AddAttribute(3, "StoreId", Customer?.StoreId ?? 0u);
            template.AddAttribute(4, "Values", activeEmployer.CustomFields);
            template.AddAttribute(5, "ValuesChanged", EventCallback.Factory.Create<List<CustomFieldValueDataModel>>(this, value => activeEmployer.CustomFields = value));
            template.CloseComponent();
        });
    }

    /// <summary>
    /// Items are keyed by Field, so two items with the same field name would make ToDictionary
    /// throw. Type is always rendered first and the rest depends on the income type; items not
    /// placed here are not shown.
    /// </summary>
    private void BuildFormLayout(RenderTreeBuilder builder, FormItemsTemplateContext formContext)
    {
        var items = formContext.Items.Cast<IFormItem>().ToDictionary(formItem => formItem.Field, formItem => formItem);

        RenderItems(builder, items, new[] { "Type" });

        switch (activeEmployer.Type)
        {
            case IncomeType.RegularJob:
                RenderItems(builder, items, new[] { "Name" });
                RenderItems(builder, items, AddressFields);
                RenderItems(builder, items, SupervisorFields);
                RenderWorkingHours(builder, items);
                RenderItems(builder, items, new[] { "WorkHoursNote" });
                RenderItems(builder, items, IncomeFields);
                RenderItems(builder, items, VerificationFields);
                RenderItems(builder, items, StatusFields);
                break;
            case IncomeType.Parttime:
                RenderItems(builder, items, AddressFields);
                RenderWorkingHours(builder, items);
                RenderItems(builder, items, new[] { "WorkHoursNote" });
                RenderItems(builder, items, IncomeFields);
                RenderItems(builder, items, VerificationFields);
                RenderItems(builder, items, StatusFields);
                break;
            case IncomeType.RetiredOrPension:
            case IncomeType.Student:
            case IncomeType.EmploymentInsurance:
                // Changes the Occupation label for this render by setting LabelText on the item;
                // EmploymentInsurance gets the previous-or-current wording.
                items["Occupation"].LabelText = activeEmployer.Type == IncomeType.EmploymentInsurance
                    ? Lang["customer_emp_previous_current_occupation"].Value
                    : Lang["customer_emp_previous_occupation"].Value;
                RenderItems(builder, items, new[] { "Occupation" });
                RenderItems(builder, items, IncomeFields);
                RenderItems(builder, items, VerificationFields);
                RenderItems(builder, items, StatusFields);
                break;
            case IncomeType.Military:
                RenderItems(builder, items, new[] { "Occupation" });
                RenderItems(builder, items, IncomeFields);
                RenderItems(builder, items, VerificationFields);
                RenderItems(builder, items, StatusFields);
                break;
            // Other shows only the income and status fields, with no address, occupation or
            // verification.
            case IncomeType.Other:
                RenderItems(builder, items, IncomeFields);
                RenderItems(builder, items, StatusFields);
                break;
            // Covers SelfEmployed, the one listed income type without its own case: it shows
            // occupation with the previous-or-current label, working hours, income, verification
            // and status.
            default:
                items["Occupation"].LabelText = Lang["customer_emp_previous_current_occupation"].Value;
                RenderItems(builder, items, new[] { "Occupation" });
                RenderWorkingHours(builder, items);
                RenderItems(builder, items, new[] { "WorkHoursNote" });
                RenderItems(builder, items, IncomeFields);
                RenderItems(builder, items, VerificationFields);
                RenderItems(builder, items, StatusFields);
                break;
        }
    }

    /// <summary>
    /// Puts the start and end time items side by side in a two-column grid under one shared label.
    /// </summary>
    private void RenderWorkingHours(RenderTreeBuilder builder, Dictionary<string, IFormItem> items)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "k-form-field");
        builder.AddAttribute(2, "style", "display: grid; grid-template-columns: 1fr 1fr;");
        builder.OpenElement(3, "label");
        builder.AddAttribute(4, "for", "working-hours");
        builder.AddAttribute(5, "class", "k-label k-form-label");
        builder.AddAttribute(6, "style", "margin-bottom: -1rem;");
        builder.AddContent(7, Lang["customer_emp_working_hours"].Value);
        builder.CloseElement();
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "style", "grid-column: 1");
        RenderItems(builder, items, new[] { "WorkHoursStart" });
        builder.CloseElement();
        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "style", "grid-column: 2");
        RenderItems(builder, items, new[] { "WorkHoursEnd" });
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Renders the named items in the order given. A name missing from the dictionary throws
    /// KeyNotFoundException.
    /// </summary>
    private static void RenderItems(RenderTreeBuilder builder, Dictionary<string, IFormItem> items, IEnumerable<string> fields)
    {
        foreach (var field in fields)
        {
            builder.OpenComponent<TelerikFormItemRenderer>(0);
            builder.AddAttribute(1, "Item", items[field]);
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// With no template, Telerik picks the editor from the model property named by field. Class is
    /// added only when cssClass is non-null, so an empty string from GetRequiredFieldClass still
    /// sets an empty Class.
    /// </summary>
    private static void RenderTextItem(RenderTreeBuilder builder, string field, string labelText, string cssClass = null)
    {
        builder.OpenComponent<FormItem>(0);
        builder.AddAttribute(1, "LabelText", labelText);
        builder.AddAttribute(2, "Field", field);
        if (cssClass != null)
        {
            builder.AddAttribute(3, "Class", cssClass);
        }
        builder.CloseComponent();
    }

    /// <summary>
    /// The item's Template replaces the default editor, so the template must render its own label,
    /// input and validation message.
    /// </summary>
    private static void RenderTemplateItem(RenderTreeBuilder builder, string field, RenderFragment template)
    {
        builder.OpenComponent<FormItem>(0);
        builder.AddAttribute(1, "Field", field);
        builder.AddAttribute(2, "Template", template);
        builder.CloseComponent();
    }

    /// <summary>
    /// Appends the standard label classes. For example, true gives "required-field k-label
    /// k-form-label", while false gives " k-label k-form-label" with a leading space.
    /// </summary>
    private string RequiredLabelClass(bool? isRequired)
    {
        return GetRequiredFieldClass(isRequired) + " k-label k-form-label";
    }

    /// <summary>
    /// The label text is looked up in the localizer by textKey.
    /// </summary>
    private void RenderLabel(RenderTreeBuilder builder, string forId, string cssClass, string textKey)
    {
        builder.OpenElement(0, "label");
        builder.AddAttribute(1, "for", forId);
        builder.AddAttribute(2, "class", cssClass);
        builder.AddContent(3, Lang[textKey].Value);
        builder.CloseElement();
    }

    /// <summary>
    /// A null onChange adds no OnChange handler. autoPopupHeight sets the popup height to "auto";
    /// otherwise the default height is used.
    /// </summary>
    private void RenderDropDownList<TItem, TValue>(RenderTreeBuilder builder, string id, IEnumerable<TItem> data, string textField, string valueField,
        EventCallback<object>? onChange, TValue value, Action<TValue> valueChanged, Expression<Func<TValue>> valueExpression, bool autoPopupHeight)
    {
        builder.OpenComponent<TelerikDropDownList<TItem, TValue>>(0);
        builder.AddAttribute(1, "Id", id);
        builder.AddAttribute(2, "Data", data);
        builder.AddAttribute(3, "TextField", textField);
        builder.AddAttribute(4, "ValueField", valueField);
        if (onChange.HasValue)
        {
            builder.AddAttribute(5, "OnChange", onChange.Value);
        }
        builder.AddAttribute(6, "Value", value);
        builder.AddAttribute(7, "ValueChanged", EventCallback.Factory.Create(this, valueChanged));
        builder.AddAttribute(8, "ValueExpression", valueExpression);
        if (autoPopupHeight)
        {
            builder.AddAttribute(9, "DropDownListSettings", (RenderFragment)(settings =>
            {
                settings.OpenComponent<DropDownListPopupSettings>(0);
                settings.AddAttribute(1, "Height", "auto");
                settings.CloseComponent();
            }));
        }
        builder.CloseComponent();
    }

    /// <summary>
    /// Shows the messages of the current EditContext for the property named by the expression.
    /// </summary>
    private static void RenderValidationMessage<TValue>(RenderTreeBuilder builder, Expression<Func<TValue>> field)
    {
        builder.OpenComponent<TelerikValidationMessage<TValue>>(0);
        builder.AddAttribute(1, "For", field);
        builder.CloseComponent();
    }

    /// <summary>
    /// The id and the 12-hour "hh:mm tt" format are fixed, so both time pickers share the same id.
    /// </summary>
    private void RenderTimePicker(RenderTreeBuilder builder, DateTime? value, Action<DateTime?> valueChanged, Expression<Func<DateTime?>> valueExpression)
    {
        builder.OpenComponent<TelerikTimePicker<DateTime?>>(0);
        builder.AddAttribute(1, "Id", "months-at-years");
        builder.AddAttribute(2, "Format", "hh:mm tt");
        builder.AddAttribute(3, "Value", value);
        builder.AddAttribute(4, "ValueChanged", EventCallback.Factory.Create(this, valueChanged));
        builder.AddAttribute(5, "ValueExpression", valueExpression);
        builder.CloseComponent();
    }

    /// <summary>
    /// Max is added only when given; without it the date picker has no upper bound from this
    /// method.
    /// </summary>
    private void RenderDatePicker(RenderTreeBuilder builder, string id, DateOnly? value, Action<DateOnly?> valueChanged, Expression<Func<DateOnly?>> valueExpression, DateTime? max = null)
    {
        builder.OpenComponent<FormattedDatePicker<DateOnly?>>(0);
        builder.AddAttribute(1, "Id", id);
        if (max.HasValue)
        {
            builder.AddAttribute(2, "Max", max.Value);
        }
        builder.AddAttribute(3, "Value", value);
        builder.AddAttribute(4, "ValueChanged", EventCallback.Factory.Create(this, valueChanged));
        builder.AddAttribute(5, "ValueExpression", valueExpression);
        builder.CloseComponent();
    }
}
