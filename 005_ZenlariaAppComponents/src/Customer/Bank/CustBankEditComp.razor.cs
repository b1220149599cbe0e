/*
 * Edits or adds one bank account on a customer's profile as a Blazor component whose markup is
 * built by hand in BuildRenderTree instead of from Razor markup. OnInitializedAsync loads the
 * customer and bank address, then builds editModel, the option lists, the store rules and the
 * required-field flags concurrently; nothing but the style block renders until that finishes.
 * Users type the routing and account numbers, get them from a check scanner, or get them from a
 * hosted bank iframe. The scanner and the iframe reach this component through static JSInvokable
 * methods that forward to delegates set during initialization. On save, editModel is copied into a
 * CustomerBankDetail and a CustomerBankAddress and both go to one combined call. A Failure result
 * opens a window that lists matching customers and lets the user confirm a forced save or cancel.
 */
using System.Linq.Expressions;
using FluentValidation;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Telerik.SvgIcons;
using vNext.BlazorComponents.FluentValidation;
using Zenlaria.App.Components.CustomFields.Components;
using Zenlaria.App.Components.Helper;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.App.Components.Validation;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Lms.Api.Enumeration.RequiredFields;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Bank;
using Zenlaria.Shared.Api.Models.Bank.OmniaPay;
using Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.Document;
using Zenlaria.Shared.Api.Models.Finix;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.CustomFields;
using Zenlaria.Shared.Api.Models.System.RequiredFields;
using Zenlaria.Shared.Api.Models.User;
using Zenlaria.Lms.Api.Enumeration.Rules;

namespace Zenlaria.App.Components.Customer.Bank;

public class CustBankEditComp : ComponentBase
{
    /// <summary>
    /// Always emitted first by BuildRenderTree. The selectors target the omniaPayBankIframeDiv
    /// container and the ids and classes inside the form the iframe script builds, so the iframe
    /// form is styled even though its markup is not created here.
    /// </summary>
    private const string OmniaPayStyles = @"<style>
    #omniaPayBankIframeDiv {
        max-width: 400px;
        font-size: 14px;
    }

        #omniaPayBankIframeDiv #finix-form-container #finix-submit-button {
            background-color: var(--color-1);
            height: 2.25rem;
            line-height: revert;
            border-radius: 4px;
            margin: .5rem 0 0 0;
        }

        #omniaPayBankIframeDiv #finix-form-container .field-holder {
            margin: .75rem 0;
        }

        #omniaPayBankIframeDiv #finix-form-container .field {
            height: 2.25rem;
        }

        #omniaPayBankIframeDiv #finix-form-container .field-array .field-holder {
            margin: 0 0 .75rem 0;
        }

        #omniaPayBankIframeDiv #finix-form-container label {
            font-weight: bold;
        }

        .error {
            color: red;
        }
</style>";

    /// <summary>
    /// Loaded from CustomerService in edit mode before BuildEdit copies its fields into editModel.
    /// On save it is refilled from editModel, and it is replaced with a new instance if it is null.
    /// </summary>
    private CustomerBankAddress address = new CustomerBankAddress();

    private List<DdlUInt> bankTypes;
    private List<DdlBool> displayTypes;
    /// <summary>
    /// The form model bound to TelerikForm. BuildEdit replaces it with a new instance, so anything
    /// written to it earlier in initialization is lost unless it is written after that replacement.
    /// </summary>
    private CustomerBankEdit editModel = new CustomerBankEdit();

    private bool enableCashSvcABA;
    private bool enableCod;
    private string opErrors = string.Empty;
    private List<OptionItem> optionItems = new List<OptionItem>();
    private bool showMatchingCustomerScreen;
    /// <summary>
    /// When true, BuildRenderTree renders only the iframe container and error text instead of the
    /// form. OnAfterRenderAsync re-initializes the iframe after each such render.
    /// </summary>
    private bool showOmniaPay;
    /// <summary>
    /// Set in edit mode when the preferred processor rule names omniapay, and after a successful
    /// tokenization. It adds the Change Bank button next to the account type dropdown.
    /// </summary>
    private bool showOmniaPayChange;
    private bool showOpenCustomerLink;
    private List<DdlBool> statuses;
    private List<Country> countries;
    private Shared.Api.Models.Customer.CustomerModel customer;
    private BankAccountRequiredFields reqFields;
    private List<ZenlariaRule> rules;

    private List<StateModel> states;
    private bool display;
    private bool typeReadOnly;
    private bool unmaskBankAccount;
    private bool unmaskConfirmBankAccount;
    private bool accountNumReadOnly;

    private bool bankNameReadOnly;
    private bool isCanadianCustomization;
    /// <summary>
    /// True only while SetBankNameFromRoutingNumber awaits the lookup. IsRoutingEnabled reads it to
    /// disable the routing inputs and the Verify button during the call.
    /// </summary>
    private bool isBankLookupBusy;
    /// <summary>
    /// Drives the Enabled state of both footer buttons in the matching-customer window, so neither
    /// can be pressed again while a forced save or a cancel is in progress.
    /// </summary>
    private bool isMatchingCustomerConfirmSubmitted;
    private bool routingReadOnly;
    private bool bankNameLookupFailed;
    private bool useVeriStop;
    private CustomerBankDetailValidator validator;
    private TelerikForm telerikForm;
    /// <summary>
    /// Matching customers from a failed save whose CustomerStoreId equals the current customer's
    /// store. Customers from any other store go into the list below. Both lists are cleared on
    /// success or on cancel.
    /// </summary>
    private List<Shared.Api.Models.Bank.SaveBankResult.CustomerInfo> matchingCustomerInformationInStore;
    private List<Shared.Api.Models.Bank.SaveBankResult.CustomerInfo> matchingCustomerInformationInOtherStore;

    [Parameter]
    public EventCallback OnSubmit { get; set; }

    [Parameter]
    public bool AddVisible { get; set; }

    [Parameter]
    public CustomerBankDetail ActiveBank { get; set; }

    [Parameter]
    public Shared.Api.Models.User.User User { get; set; }

    [Parameter]
    public bool AllowUnmasking { get; set; }

    /// <summary>
    /// Not a parameter. It is filled by the reference capture in BuildRenderTree and stays null
    /// while the iframe branch is rendered, because that branch never creates this notification.
    /// </summary>
    public TelerikNotification Notification { get; set; }

    [Inject] private ILogger<CustBankEditComp> Logger { get; set; }

    [Inject] private Providers.IBankProvider BankProvider { get; set; }

    [Inject] private Providers.IDocumentProvider DocumentProvider { get; set; }
    [Inject] private ICustomerService CustomerService { get; set; }

    [Inject] private ISystemService SystemService { get; set; }

    [Inject] private IRulesService RulesService { get; set; }
    [Inject] private IUserService UserService { get; set; }

    [Inject] private IStringLocalizer<Lang> Lang { get; set; }

    [Inject] private ISystemRequiredFieldsService SystemRequiredFieldsService { get; set; }
    [Inject] IJSRuntime Js { get; set; }

    /// <summary>
    /// Built from scanner output in CheckScanDataAction and posted by SaveUploadedFiles. The same
    /// instance is reused across scans, so back-image fields from an earlier two-image scan stay
    /// set if a later scan has only one image.
    /// </summary>
    private PostScannedDocumentRequest UploadedScannedCheck { get; set; } = new PostScannedDocumentRequest();
    /// <summary>
    /// Routing inputs and the Verify button are enabled only while no bank-name lookup is running.
    /// </summary>
    private bool IsRoutingEnabled => !isBankLookupBusy;

    private TelerikNotification VeriStopNotification { get; set; }

    /// <summary>
    /// Controls whether the VeriStop button is clickable. It needs an existing ActiveBank and
    /// non-blank routing and account numbers, so in add mode with ActiveBank null the button stays
    /// disabled.
    /// </summary>
    private bool EnableVeriStop
    {
        get
        {
            if (ActiveBank == null || string.IsNullOrWhiteSpace(editModel.RoutingNum) || string.IsNullOrWhiteSpace(editModel.AccountNum))
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Entry point for JavaScript. Because the method is static, it forwards to the
    /// checkScanDataAction delegate, which OnInitializedAsync points at the instance method of the
    /// component that initialized most recently.
    /// </summary>
    [JSInvokable]
    public static async Task ScanData(string data)
    {
        await checkScanDataAction(data);
    }

    /// <summary>
    /// The customer is awaited first because SetRequiredFields needs its CompanyId and
    /// SetComponentRules falls back to its StoreId. The address is loaded before BuildEdit starts,
    /// because BuildEdit copies the address into editModel.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        try
        {
            customer = await CustomerService.GetCustomer();
            checkScanDataAction = CheckScanDataAction;
            finixBankAction = FinixBankAction;
            if (ActiveBank != null && !AddVisible)
            {
                address = await CustomerService.GetBankAddress(ActiveBank);
            }
            else
            {
                address = new CustomerBankAddress();
            }

            // Load necessary data concurrently to improve initial load performance of the screen
            var builEditTask = BuildEdit();
            var setOptionsTask = SetOptions();
            var setRequiredFieldsTask = SystemRequiredFieldsService.SetRequiredFields(customer.CompanyId, RequiredFieldsForm.BankAccountRequiredFields, RequiredFieldsGroup.Edit);
            await Task.WhenAll(new Task[]
            {
                builEditTask,
                setOptionsTask,
                SetComponentRules(),
                setRequiredFieldsTask
            });

            // Read only after SetRequiredFields has completed. Setting display then lets
            // BuildRenderTree emit the form, whose labels dereference reqFields.
            reqFields = SystemRequiredFieldsService.BankAccountRequiredFields;
            display = true;
            StateHasChanged();
        }
        catch (Exception ex)
        {
            // Any failure during loading is only written to the console. In that case display
            // stays false and just the style block renders.
            Console.WriteLine("Failed OnInitiliazedAsync with exception: " + ex.Message);
        }
    }

    /// <summary>
    /// Runs after every render, not only the first one, whenever showOmniaPay is true. This way the
    /// iframe is set up again each time its container div is re-rendered. The environment is
    /// Sandbox unless an application id exists and IsSandbox is false. No script call is made when
    /// the application id is blank.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (showOmniaPay)
        {
            OmniaPayBankInfo finixInfo = await BankProvider.GetOmniaPayBankInfo();
            string finixAccountId = finixInfo.ApplicationId;
            var environment = "Sandbox";
            if (!string.IsNullOrWhiteSpace(finixAccountId))
            {
                if (!finixInfo.IsSandbox)
                {
                    environment = "Live";
                }

                var language = await UserService.GetCulture();
                await Js.InvokeVoidAsync("setFinixBankIframe", environment, finixAccountId, language, true);
            }
        }
    }

    /// <summary>
    /// Asks SystemService for the protocol handler command for "chkscan" and sends it with the
    /// configured scanner model, or an empty string when none is set. Customer id 0 is used if no
    /// customer is loaded. The scan results are handled separately, by CheckScanDataAction, when
    /// JavaScript calls ScanData.
    /// </summary>
    private async Task CheckScan()
    {
        ProtocolHandlerCommandModel commandModel = await SystemService.GetProtocolHandlerCommand(customer?.Id ?? 0, "chkscan");
        commandModel.device = editModel.ExtCheckScannerModel ?? string.Empty;
        await SystemService.CheckScan(commandModel);
    }

    /// <summary>
    /// Shared by every instance because it is static. Only the last assignment in
    /// OnInitializedAsync decides which component receives scanner data.
    /// </summary>
    private static Func<string, Task> checkScanDataAction;

    /// <summary>
    /// The data is parsed as a JSON list of ScannerImage, and only the first image supplies MICR
    /// values. A null or empty list does nothing: no field changes and no validation. When the
    /// routing number check on the first image fails, the bank fields are cleared and a warning
    /// stays on screen. Otherwise the numbers are copied into both entry fields and both
    /// confirmation fields, the bank name is looked up, and the check images are posted.
    /// </summary>
    private async Task CheckScanDataAction(string data)
    {
        List<ScannerImage> scannedInfo = System.Text.Json.JsonSerializer.Deserialize<List<ScannerImage>>(data);

        if (scannedInfo != null && scannedInfo.Count > 0)
        {
            if (!scannedInfo[0].BankRoutingNumber.IsNotNullOrWhiteSpace())
            {
                ClearAccountInformation();
                Notification.HideAll();
                // The localized text takes the routing number as a format argument. The
                // notification is shown only if the localized result is not an empty string.
                var bankLookupError = Lang["customer_bank_routing_number_lookup_failed", editModel.RoutingNum ?? ""];
                if (bankLookupError != string.Empty)
                {
                    NotificationModel notificationModel = new NotificationModel
                    {
                        Text = bankLookupError,
                        ThemeColor = "warning",
                        CloseAfter = 0,
                        Closable = false
                    };
                    Notification.Show(notificationModel);
                }
            }
            else
            {
                editModel.RoutingNum = scannedInfo[0].BankRoutingNumber;
                editModel.RoutingNumberConfirmation = scannedInfo[0].BankRoutingNumber;
                editModel.AccountNum = scannedInfo[0].BankAccountNumber ?? string.Empty;
                editModel.AccountNum = scannedInfo[0].BankAccountNumber ?? string.Empty;
                editModel.AccountNumberConfirmation = scannedInfo[0].BankAccountNumber ?? string.Empty;
                await SetBankNameFromRoutingNumber();
                UploadedScannedCheck.MicrData = scannedInfo[0].MicrData;
                UploadedScannedCheck.AccountNum = scannedInfo[0].BankAccountNumber;
                UploadedScannedCheck.CheckNum = scannedInfo[0].CheckNumber;
                UploadedScannedCheck.RoutingkNum = scannedInfo[0].BankRoutingNumber;
                UploadedScannedCheck.RecordId = customer.Id;
                // The name joins a prefix, the customer id and the UTC date as MMddyyyy. For
                // customer 42 this gives CheckFrntView_42, then eight date digits, then .jpg, so
                // scans of the same customer on the same day produce the same name.
                UploadedScannedCheck.FrontImageName = "CheckFrntView_" + customer.Id + DateTime.UtcNow.ToString("MMddyyyy") + ".jpg";
                UploadedScannedCheck.FrontImageData = scannedInfo[0].ImageData;
                UploadedScannedCheck.Scan_Type = ScanType.Check;
                // A second scanned image, when present, is stored as the back of the check.
                if (scannedInfo.Count > 1)
                {
                    UploadedScannedCheck.BackImageName = "CheckBackView_" + customer.Id + DateTime.UtcNow.ToString("MMddyyyy") + ".jpg";
                    UploadedScannedCheck.BackImageData = scannedInfo[1].ImageData;
                }
                await SaveUploadedFiles();
            }

            // Revalidates the whole form so that messages for the fields just filled or cleared
            // update without user input.
            telerikForm.EditContext.Validate();
            StateHasChanged();
        }
    }

    private async Task SaveUploadedFiles()
    {
        if (UploadedScannedCheck != null)
        {
            await DocumentProvider.PostScannedCheck(UploadedScannedCheck);
        }
    }

    /// <summary>
    /// Runs only when the routing number has exactly 9 characters; a null number counts as not 9
    /// and returns. The name is cleared first, so a failed lookup never leaves the name of an
    /// earlier bank. An empty result sets bankNameLookupFailed and an invalid-number message, while
    /// an exception is logged and gets a lookup-failed message. The busy flag is reset in finally,
    /// so the inputs are enabled again on every path.
    /// </summary>
    private async Task SetBankNameFromRoutingNumber()
    {
        if (editModel.RoutingNum?.Length != 9)
        {
            return;
        }

        editModel.Name = string.Empty;
        bankNameLookupFailed = false;

        var storeId = customer?.StoreId ?? 0;
        var message = string.Empty;

        isBankLookupBusy = true;

        try
        {
            editModel.Name = string.Empty;
            var bankName = await BankProvider.GetBankName((editModel.RoutingNum ?? string.Empty), storeId);
            Console.WriteLine(bankName);
            if (!string.IsNullOrEmpty(bankName))
            {
                editModel.Name = bankName;
            }
            else
            {
                bankNameLookupFailed = true;
                message = Lang["customer_bank_invalid_routing_number", (editModel.RoutingNum ?? "")];
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex, "Failed while looking up bank name for routing number {routingNumber} from customer profile", editModel.RoutingNum);
            message = Lang["customer_bank_routing_number_lookup_failed", editModel.RoutingNum ?? ""];
        }
        finally
        {
            isBankLookupBusy = false;
        }

        // The notification may not be captured yet, for example when this is called from SaveFinix
        // while the iframe branch is rendered. Existing warnings are hidden before any new one is
        // shown.
        if (Notification != null)
        {
            Notification.HideAll();
            if (message != string.Empty)
            {
                // CloseAfter 0 with Closable false keeps the warning on screen until the next
                // HideAll.
                NotificationModel notificationModel = new NotificationModel
                {
                    Text = message,
                    ThemeColor = "warning",
                    CloseAfter = 0,
                    Closable = false
                };
                Notification.Show(notificationModel);
            }
        }
    }

    /// <summary>
    /// Clears both the entry fields and the confirmation fields, so a confirmation rule cannot fail
    /// on stale values after a scan that could not be read.
    /// </summary>
    private void ClearAccountInformation()
    {
        editModel.RoutingNum = string.Empty;
        editModel.RoutingNumberConfirmation = string.Empty;
        editModel.AccountNum = string.Empty;
        editModel.AccountNumberConfirmation = string.Empty;
        editModel.Name = string.Empty;
    }

    /// <summary>
    /// Verification options are sorted by SortOrder for the dropdown. The account type, status and
    /// display lists are built in code. Each status Id comes from converting the enum member to
    /// bool, so a zero-valued member maps to false and any other member to true.
    /// </summary>
    private async Task SetOptions()
    {
        var options = await SystemService.GetOptionItem(OptionClass.BankVerificationMethods);
        optionItems = options.OrderBy(o => o.SortOrder).ToList();

        bankTypes =
            new List<DdlUInt>
            {
                new DdlUInt
                {
                    Id = (uint)BankAccountType.BusinessChecking,
                    Type = BankAccountType.BusinessChecking.ToString()
                },
                new DdlUInt
                {
                    Id = (uint)BankAccountType.BusinessSavings,
                    Type = BankAccountType.BusinessSavings.ToString()
                }
            };
        statuses =
        [
            new DdlBool
            {
                Id = Convert.ToBoolean(StatusFlag.Active),
                Type = StatusFlag.Active.ToString()
            },
            new DdlBool
            {
                Id = Convert.ToBoolean(StatusFlag.Inactive),
                Type = StatusFlag.Inactive.ToString()
            }
        ];
        // These entries bind to IsHidden, so "Show" stores false and "Hide" stores true.
        displayTypes =
        [
            new DdlBool
            {
                Id = false,
                Type = "Show"
            },
            new DdlBool
            {
                Id = true,
                Type = "Hide"
            }
        ];
    }

    /// <summary>
    /// Saves only when the form validator passes and every custom field on ActiveBank passes its
    /// own Validate check. The Count() &lt;= 0 test is true only when no custom field fails.
    /// </summary>
    private async Task HandleValidSubmit(EditContext context)
    {
        var customFieldCheck = ActiveBank.CustomFields.Where(item => !item.Validate()).Count() <= 0;
        if (context.Validate() && customFieldCheck)
        {
            // if given valid input then save
            await HandleValidSubmit();
        }
    }

    /// <summary>
    /// Builds a new CustomerBankDetail from editModel instead of editing the one passed in, so
    /// fields that are not copied here are left at their defaults. It also overwrites the
    /// ActiveBank parameter value held by this component.
    /// </summary>
    private async Task HandleValidSubmit(bool forceSave = false)
    {
        ActiveBank = new CustomerBankDetail();
        ActiveBank.Id = editModel.Id;
        if (customer != null)
        {
            ActiveBank.CustomerId = customer.Id;
            ActiveBank.CompanyId = customer.CompanyId;
        }

        ActiveBank.TypeId = editModel.TypeId;
        ActiveBank.RoutingNumber = editModel.RoutingNum;
        ActiveBank.AccountNumber = editModel.AccountNum;
        ActiveBank.Name = editModel.Name;
        ActiveBank.Phone = editModel.Phone;
        ActiveBank.PrevStmtDate = editModel.PrevStmtDate;
        ActiveBank.IsDirectDeposit = editModel.IsDirectDeposit;
        // A null Primary value is saved as false.
        ActiveBank.IsPrimary = editModel.Primary ?? false;
        ActiveBank.Status = editModel.Status;
        ActiveBank.IsHidden = editModel.IsHidden;
        ActiveBank.AccountOpenDate = editModel.AccountOpenDate;
        ActiveBank.BeginBalanceAmt = editModel.BeginBalanceAmt;
        ActiveBank.EndBalanceAmt = editModel.EndBalanceAmt;
        ActiveBank.CreditAmt = editModel.CreditAmt;
        ActiveBank.DebitAmt = editModel.DebitAmt;
        ActiveBank.NumNSFs = editModel.NumNSFs;
        ActiveBank.BankVerificationOptionId = editModel.BankVerificationOption;
        ActiveBank.CodNum = editModel.CodNum;
        ActiveBank.BankTokenId = editModel.BankTokenId;
        ActiveBank.CustomFields = editModel.CustomFields;

        if (address == null)
        {
            address = new CustomerBankAddress();
        }

        if (customer != null)
        {
            address.CustomerId = customer.Id;
            address.CompanyId = customer.CompanyId;
        }

        address.Address1 = editModel.Address1;
        address.Address2 = editModel.Address2;
        address.City = editModel.City;
        address.StateId = editModel.StateId;
        address.Zip = editModel.Zip;
        // Before saving, this links the address to the bank id from the form, which is 0 for a new
        // account. Both ids are then replaced with the BankId returned by the save, or 0 if none
        // is returned.
        address.CustomerBankId = ActiveBank.Id;

        var result = await CustomerService.SaveBankCombined(ActiveBank, address, forceSave);
        address.CustomerBankId = result.BankId ?? 0;
        ActiveBank.Id = result.BankId ?? 0;
        // A Failure status is treated as a report of matching customers. It reopens the matching
        // window, enables its buttons again, and splits the matches by store. OnSubmit is raised
        // after either outcome, so the parent is notified even when the save did not complete.
        if (result.Status == GenericResponseStatus.Failure)
        {
            Console.WriteLine("Error Recieved.");
            showMatchingCustomerScreen = true;
            isMatchingCustomerConfirmSubmitted = false;
            matchingCustomerInformationInStore = result.MatchingCustomers
                .Where(x => x.CustomerStoreId == customer?.StoreId)
                .ToList();
            matchingCustomerInformationInOtherStore = result.MatchingCustomers
                .Where(x => x.CustomerStoreId != customer?.StoreId)
                .ToList();
        }
        else
        {
            showMatchingCustomerScreen = false;
            isMatchingCustomerConfirmSubmitted = false;
            matchingCustomerInformationInStore = null;
            matchingCustomerInformationInOtherStore = null;
        }

        await OnSubmit.InvokeAsync();
    }

    /// <summary>
    /// Disables the window buttons, then runs the save again with forceSave true. If that save also
    /// returns Failure, the window is reset and shown again with the new matches.
    /// </summary>
    private async Task MatchingCustomerConfirm()
    {
        isMatchingCustomerConfirmSubmitted = true;
        await HandleValidSubmit(true);
    }

    /// <summary>
    /// Marks the window as submitted, which keeps its buttons disabled, then closes it and drops
    /// both match lists. Nothing is saved, and OnSubmit is not raised.
    /// </summary>
    private void MatchingCustomerCancel()
    {
        isMatchingCustomerConfirmSubmitted = true;
        showMatchingCustomerScreen = false;
        matchingCustomerInformationInStore = null;
        matchingCustomerInformationInOtherStore = null;
    }

    private void HandleInvalidSubmit()
    {
    }

    /// <summary>
    /// Reloads the state list from editModel.CountryId and ignores the countryId argument, so it
    /// relies on the dropdown's two-way binding having already stored the new country.
    /// </summary>
    private async Task CountryChange(object countryId)
    {
        // update state list
        states = await SystemService.GetStatesByCountryId(editModel.CountryId);
    }

    /// <summary>
    /// In edit mode every field is copied from ActiveBank and the loaded address, with null strings
    /// turned into empty strings and null flags into false. Both confirmation fields are set to the
    /// stored numbers, so confirmation passes until the user changes them. In add mode the model
    /// starts as an active, visible checking account.
    /// </summary>
    private async Task BuildEdit()
    {
        editModel = new CustomerBankEdit();

        if (ActiveBank != null && !AddVisible)
        {
            editModel.Id = ActiveBank.Id;
            editModel.TypeId = ActiveBank.TypeId;
            editModel.RoutingNum = ActiveBank.RoutingNumber ?? string.Empty;
            editModel.RoutingNumberConfirmation = editModel.RoutingNum;
            editModel.AccountNum = ActiveBank.AccountNumber ?? string.Empty;
            editModel.AccountNumberConfirmation = editModel.AccountNum;
            editModel.Name = ActiveBank.Name ?? string.Empty;
            editModel.Phone = ActiveBank.Phone ?? string.Empty;
            editModel.PrevStmtDate = ActiveBank.PrevStmtDate;
            editModel.IsDirectDeposit = ActiveBank.IsDirectDeposit ?? false;
            editModel.Primary = ActiveBank.IsPrimary;
            editModel.Status = ActiveBank.Status;
            editModel.IsHidden = ActiveBank.IsHidden ?? false;
            editModel.AccountOpenDate = ActiveBank.AccountOpenDate;
            editModel.BeginBalanceAmt = ActiveBank.BeginBalanceAmt;
            editModel.EndBalanceAmt = ActiveBank.EndBalanceAmt;
            editModel.CreditAmt = ActiveBank.CreditAmt;
            editModel.DebitAmt = ActiveBank.DebitAmt;
            editModel.NumNSFs = ActiveBank.NumNSFs;
            editModel.BankVerificationOption = ActiveBank.BankVerificationOptionId;
            editModel.CodNum = ActiveBank.CodNum;

            if (address != null)
            {
                editModel.Address1 = address.Address1 ?? string.Empty;
                editModel.Address2 = address.Address2 ?? string.Empty;
                editModel.City = address.City ?? string.Empty;
                editModel.StateId = address.StateId;
                editModel.Zip = address.Zip ?? string.Empty;
            }
        }
        else
        {
            editModel.TypeId = (uint)BankAccountType.Checking;
            editModel.Status = true;
            editModel.IsHidden = false;
        }

        countries = await SystemService.GetCountries();

        // The country comes from the saved state when there is one. Otherwise, or when that lookup
        // returns no country or id 0, the system country is used.
        Country country = null;
        if (editModel.StateId > 0)
        {
            country = await SystemService.GetCountryByStateId(editModel.StateId);
        }
        if (country == null || country.Id == 0)
        {
            // Determine the country id from the system id
            var systemCountry = await SystemService.GetSystemCountry();
            editModel.CountryId = systemCountry.Id;
            if (editModel.CountryId == 0)
            {
                editModel.CountryId = 246; // Back up to the USA
            }
        }
        else
        {
            editModel.CountryId = country.Id;
        }

        // Loaded after CountryId is final, so the state dropdown matches the selected country.
        states = await SystemService.GetStatesByCountryId(editModel.CountryId);

        StateHasChanged();
    }

    /// <summary>
    /// Returns "required-field" for required inputs and an empty string otherwise. Callers add it
    /// to the label classes, and RenderFormItem passes it to the item as its Class.
    /// </summary>
    private string GetRequiredFieldClass(bool isRequired)
    {
        if (!isRequired)
        {
            return string.Empty;
        }
        else
        {
            return "required-field";
        }
    }

    /// <summary>
    /// The rule store comes from the signed-in user and falls back to the customer's store when the
    /// user has none. Each rule takes effect only when it exists and its Value is not null, so a
    /// missing rule leaves the field's current value. The double blind entry flag is the exception:
    /// it is always written and defaults to false.
    /// </summary>
    private async Task SetComponentRules()
    {
        var storeId = User?.StoreId ?? 0;
        if (storeId == 0)
        {
            storeId = customer?.StoreId ?? 0;
        }
        rules = await this.RulesService.GetRuleValues(RulesService.CustomerRules(), storeId, 0, false);

        ZenlariaRule rule = rules.FirstOrDefault(x => Rule.EnableNonUsCustomerEntry == x.Rule);
        if (rule?.Value != null)
        {
            isCanadianCustomization = rule.Boolean();
        }

        ZenlariaRule blindEntryRule = rules.FirstOrDefault(x => Rule.RequireDoubleBlindEntryOfBankRoutingNumberandAccountNumber == x.Rule);
        var forceDoubleBlindEntry = false;
        if (blindEntryRule?.Value != null)
        {
            forceDoubleBlindEntry = blindEntryRule.Boolean();
        }

        editModel.ForceDoubleBlindEntryOfRoutingAndAccount = forceDoubleBlindEntry;

        ZenlariaRule enableConfirmRule = rules.FirstOrDefault(x => Rule.SystemRuleEnableBankRoutingandAccountNumberConfirmation == x.Rule);
        if (enableConfirmRule?.Value != null)
        {
            editModel.EnableBankRoutingandAccountNumberConfirmation = enableConfirmRule.Boolean();
        }

        ZenlariaRule enableExtCheckScanRule = rules.FirstOrDefault(x => Rule.SystemRuleEnableExtCheckScanner == x.Rule);
        if (enableExtCheckScanRule?.Value != null)
        {
            editModel.EnableExtCheckScanner = enableExtCheckScanRule.Boolean();
        }

        ZenlariaRule checkScannerApp = rules.FirstOrDefault(x => Rule.SystemRuleExtCheckScannerModel == x.Rule);
        if (checkScannerApp?.Value != null)
        {
            editModel.ExtCheckScannerModel = checkScannerApp.Value as string;
        }

        ZenlariaRule codRule = rules.FirstOrDefault(x => Rule.EnableCashOnDelivery == x.Rule);
        if (codRule?.Value != null)
        {
            enableCod = codRule.Boolean();
        }

        ZenlariaRule cashSvc = rules.FirstOrDefault(x => Rule.EnableCashSvcType == x.Rule);
        if (cashSvc?.Value != null)
        {
            enableCashSvcABA = cashSvc.Boolean();
        }

        // VeriStop needs the rule to be enabled and the user to be in a group named
        // "access_veristop". The groups are fetched only when the rule is enabled.
        useVeriStop = false;
        ZenlariaRule veriStopRule = rules.FirstOrDefault(x => Rule.SystemRuleEnableVeriStop == x.Rule);
        if (veriStopRule?.Value != null && veriStopRule.Boolean())
        {
            var groups = await UserService.GetUserGroups(false);
            useVeriStop = groups.Any(x => x.Name == "access_veristop");
        }

        ZenlariaRule hideLinkToCustomer = rules.FirstOrDefault(x => Rule.HideLinkToCustomer == x.Rule);
        // The customer link is shown unless the rule exists and is true.
        showOpenCustomerLink = !(hideLinkToCustomer?.Boolean() ?? false);

        ZenlariaRule paymentProcessor = rules.FirstOrDefault(x => Rule.SystemRulePreferredCreditCardProcessor == x.Rule);
        // The processor name is compared in lower case. In edit mode the normal form is kept and a
        // Change Bank button is added. In add mode the form is replaced by the iframe.
        if (paymentProcessor?.Value != null && paymentProcessor.String().ToLower() == "omniapay")
        {
            if (ActiveBank != null && !AddVisible)
            {
                showOmniaPayChange = true;
            }
            else
            {
                showOmniaPay = true;
            }
        }
    }

    /// <summary>
    /// Clears earlier results, then warns when either number is null. Otherwise it sends the
    /// trimmed numbers for the customer's store and shows one of three outcomes: an error message,
    /// a match, or a message whose localization key comes from ResponseCodeMessageToken and is
    /// formatted with the response code.
    /// </summary>
    private async Task ExecuteVeriStop()
    {
        VeriStopNotification.HideAll();

        if (editModel?.RoutingNum == null || editModel.AccountNum == null)
        {
            NotificationModel notificationModel = new NotificationModel
            {
                Text = Lang["veritstop_error_routing_and_accountnumber_needed"],
                ThemeColor = "warning",
                CloseAfter = 3000,
                Closable = true
            };
            VeriStopNotification.Show(notificationModel);
        }
        else
        {
             // Store 0 is used when no customer is loaded.
             var storeId = customer?.StoreId ?? 0;
            var veristopResults = await BankProvider.VeriStopQuery(editModel.RoutingNum.Trim(), editModel.AccountNum.Trim(), storeId);
            NotificationModel notificationModel;
            if (!string.IsNullOrWhiteSpace(veristopResults.ErrorMessage))
            {
                notificationModel = new NotificationModel
                {
                    Text = string.Format(Lang["veristop_error_message"], veristopResults.ErrorMessage),
                    ThemeColor = "error",
                    Closable = true
                };
            }
            else if (veristopResults.MatchFound)
            {
                notificationModel = new NotificationModel
                {
                    Text = string.Format(Lang["veristop_success_message"]),
                    ThemeColor = "success",
                    Closable = true
                };
            }
            else
            {
                notificationModel = new NotificationModel
                {
                    Text = string.Format(Lang[veristopResults.ResponseCodeMessageToken], veristopResults.ResponseCode),
                    ThemeColor = "info",
                    Closable = true
                };
            }
            Console.WriteLine("Producing Notification");
            VeriStopNotification.Show(notificationModel);
        }
    }

    /// <summary>
    /// JavaScript entry point for the bank iframe. Like ScanData, it forwards through a static
    /// delegate that points at the last initialized instance.
    /// </summary>
    [JSInvokable]
    public static async Task FinixBankActions(string data)
    {
        await finixBankAction(data);
    }

    private static Func<string, Task> finixBankAction;

    private async Task FinixBankAction(string data)
    {
        await SaveFinix(data);
    }

    /// <summary>
    /// An empty payload sets a no-response error. A payload with an Id is tokenized. Any other
    /// payload is read as an error response. Every path ends in StateHasChanged, so opErrors
    /// appears below the iframe.
    /// </summary>
    private async Task SaveFinix(string data)
    {
        opErrors = string.Empty;
        if (!string.IsNullOrWhiteSpace(data))
        {
            try
            {
                // The payload is first read as token data. If it has no Id, the same JSON is read
                // a second time as FinixErrorResponse.
                var finixObj = new FinixTokenData();
                finixObj = System.Text.Json.JsonSerializer.Deserialize<FinixTokenData>(data);
                if (finixObj is not null && !string.IsNullOrWhiteSpace(finixObj.Id))
                {
                    BankTokenResponse bankInfo = await BankProvider.TokenizeFinixBank(finixObj.Id);
                    if (bankInfo is not null)
                    {
                        // Keeps only the last four characters of the masked number, for example
                        // "XXXXX6789" becomes "6789". A value shorter than four characters throws,
                        // and the catch below turns that into a localized error.
                        editModel.AccountNum = bankInfo.MaskedAccountNumber.Substring(bankInfo.MaskedAccountNumber.Length - 4);
                        // Personal and business checking both map to Checking, and both savings
                        // kinds map to Savings. Any other account type leaves TypeId unchanged.
                        switch (bankInfo.AccountType)
                        {
                            case "PERSONAL_CHECKING":
                            case "BUSINESS_CHECKING":
                                editModel.TypeId = (uint)BankAccountType.Checking;
                                break;
                            case "PERSONAL_SAVINGS":
                            case "BUSINESS_SAVINGS":
                                editModel.TypeId = (uint)BankAccountType.Savings;
                                break;
                        }
                        // The confirmation fields are copied from the values just set, so
                        // confirmation rules pass for tokenized data. After the name lookup, the
                        // type, routing, account and name fields are locked and the view switches
                        // from the iframe to the form.
                        editModel.RoutingNum = bankInfo.RoutingNumber;
                        editModel.RoutingNumberConfirmation = editModel.RoutingNum;
                        editModel.AccountNumberConfirmation = editModel.AccountNum;
                        await SetBankNameFromRoutingNumber();

                        editModel.BankTokenId = bankInfo.VaultToken;
                        typeReadOnly = true;
                        routingReadOnly = true;
                        accountNumReadOnly = true;
                        bankNameReadOnly = true;
                        showOmniaPay = false;
                        showOmniaPayChange = true;
                    }
                }
                else
                {
                    FinixErrorResponse finixError;
                    finixError = System.Text.Json.JsonSerializer.Deserialize<FinixErrorResponse>(data);
                    if (finixError is not null && finixError.Total > 0 && finixError.Embedded != null && finixError.Embedded.Errors != null && finixError.Embedded.Errors.Count > 0)
                    {
                        // The first error message is checked for the 9-digit routing case.
                        // opErrors is either empty or holds the 9-digit text, and that value is
                        // passed as the argument of the try-again message.
                        if (finixError.Embedded.Errors[0].Message == "bank_code must be exactly 9 numeric characters")
                        {
                            opErrors = Lang["customer_bank_routing_9_digits"];
                        }
                        opErrors = Lang["customer_bank_error_try_again", opErrors];
                    }
                    else
                    {
                        opErrors = Lang["customer_bank_response_error"];
                    }
                }
            }
            catch (Exception ex)
            {
                opErrors = Lang["customer_bank_response_error_try_again", ex.Message];
            }
        }
        else
        {
            opErrors = Lang["customer_bank_response_error_no_response"];
        }
        StateHasChanged();
    }

    /// <summary>
    /// Clears the bank fields and the vault token, then switches back to the iframe and calls
    /// setFinixBankIframe right away with the same environment rules as OnAfterRenderAsync. The
    /// render that StateHasChanged triggers makes OnAfterRenderAsync call it again.
    /// </summary>
    private async void ChangeBank()
    {
        editModel.AccountNum = string.Empty;
        editModel.TypeId = null;
        editModel.EndBalanceAmt = null;
        editModel.Name = string.Empty;
        editModel.RoutingNum = string.Empty;
        editModel.AccountOpenDate = null;
        editModel.BankTokenId = null;
        showOmniaPay = true;
        showOmniaPayChange = false;
        OmniaPayBankInfo finixInfo = await BankProvider.GetOmniaPayBankInfo();
        string finixAccountId = finixInfo.ApplicationId;
        var environment = "Sandbox";
        if (!string.IsNullOrWhiteSpace(finixAccountId))
        {
            if (!finixInfo.IsSandbox)
            {
                environment = "Live";
            }

            var language = await UserService.GetCulture();
            await Js.InvokeVoidAsync("setFinixBankIframe", environment, finixAccountId, language, true);
        }
        StateHasChanged();
    }

    /// <summary>
    /// Sequence numbers are fixed per position so the renderer can diff output between renders.
    /// Nothing but the style block appears until initialization sets display. Afterwards, either
    /// the iframe with its error text or the full form with its notifications and buttons is
    /// rendered.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, OmniaPayStyles);
        if (display)
        {
            if (showOmniaPay)
            {
                builder.AddMarkupContent(1, "<div id=\"omniaPayBankIframeDiv\"></div>");
                builder.OpenElement(2, "div");
                builder.AddAttribute(3, "class", "error");
                builder.AddContent(4, opErrors);
                builder.CloseElement();
            }
            else
            {
                builder.OpenComponent<TelerikNotification>(5);
                builder.AddComponentReferenceCapture(6, value => Notification = (TelerikNotification)value);
                builder.CloseComponent();

                // The helpers get their own sequence numbers and open a region, so the numbers
                // used inside each helper start again from 0 without clashing with this method.
                BuildMatchingCustomerWindow(builder, 7);
                BuildBankForm(builder, 8);

                if (useVeriStop)
                {
                    builder.OpenComponent<TelerikButton>(9);
                    builder.AddComponentParameter(10, "ButtonType", ButtonType.Button);
                    builder.AddComponentParameter(11, "Enabled", EnableVeriStop);
                    builder.AddComponentParameter(12, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ExecuteVeriStop));
                    builder.AddComponentParameter(13, "Class", "d-inline-block mx-2 text-center");
                    builder.AddComponentParameter(14, "ChildContent", (RenderFragment)(text => text.AddContent(0, Lang["veristop_validate_button_label"].Value)));
                    builder.CloseComponent();
                }

                builder.OpenComponent<TelerikButton>(15);
                builder.AddComponentParameter(16, "ButtonType", ButtonType.Submit);
                builder.AddComponentParameter(17, "Class", "btn btn-action btn-primary");
                // The Save button sits outside TelerikForm, because FormButtons is left empty. It
                // validates through the captured telerikForm's EditContext.
                builder.AddComponentParameter(18, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => HandleValidSubmit(telerikForm.EditContext)));
                builder.AddComponentParameter(19, "ChildContent", (RenderFragment)(text => text.AddContent(0, Lang["generic_save_label"].Value)));
                builder.CloseComponent();

                // The VeriStop notification is captured only when VeriStop is in use.
                // ExecuteVeriStop can only be reached from the button rendered under the same
                // condition.
                if (useVeriStop)
                {
                    builder.OpenElement(20, "div");
                    builder.AddAttribute(21, "class", "notification-style");
                    builder.OpenComponent<TelerikNotification>(22);
                    builder.AddComponentReferenceCapture(23, value => VeriStopNotification = (TelerikNotification)value);
                    builder.CloseComponent();
                    builder.CloseElement();
                }
            }
        }
    }

    /// <summary>
    /// Builds a modal window whose visibility follows showMatchingCustomerScreen. Closing on
    /// overlay clicks is turned off, so the window is left only through its buttons or the Cancel
    /// action. Each store section appears only when its list is non-null and non-empty.
    /// </summary>
    private void BuildMatchingCustomerWindow(RenderTreeBuilder builder, int sequence)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TelerikWindow>(0);
        builder.AddComponentParameter(1, "Modal", true);
        builder.AddComponentParameter(2, "Draggable", true);
        builder.AddComponentParameter(3, "Resizable", false);
        builder.AddComponentParameter(4, "Visible", showMatchingCustomerScreen);
        builder.AddComponentParameter(5, "Top", "12%");
        builder.AddComponentParameter(6, "Left", "12%");
        builder.AddComponentParameter(7, "Width", "75%");
        builder.AddComponentParameter(8, "Height", "80vh");
        builder.AddComponentParameter(9, "CloseOnOverlayClick", false);
        builder.AddComponentParameter(10, "Class", "action-window");
        builder.AddComponentParameter(11, "WindowTitle", (RenderFragment)(title => title.AddContent(0, Lang["customer_bank_warning_matchingcustomers_header"].Value)));
        builder.AddComponentParameter(12, "WindowContent", (RenderFragment)(content =>
        {
            content.OpenElement(0, "div");
            content.AddContent(1, Lang["customer_bank_warning_matchingcustomers_message"].Value);
            content.CloseElement();
            if (matchingCustomerInformationInStore?.Any() ?? false)
            {
                content.OpenElement(2, "div");
                content.AddContent(3, Lang["customer_bank_warning_matching_instore"].Value);
                content.CloseElement();
                RenderMatchingCustomersGrid(content, 4, matchingCustomerInformationInStore);
            }
            if (matchingCustomerInformationInOtherStore?.Any() ?? false)
            {
                content.OpenElement(5, "div");
                content.AddContent(6, Lang["customer_bank_warning_matching_inotherstore"].Value);
                content.CloseElement();
                RenderMatchingCustomersGrid(content, 7, matchingCustomerInformationInOtherStore);
            }
        }));
        builder.AddComponentParameter(13, "WindowActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<WindowAction>(0);
            actions.AddComponentParameter(1, "Name", "Cancel");
            actions.CloseComponent();
        }));
        builder.AddComponentParameter(14, "WindowFooter", (RenderFragment)(footer =>
        {
            footer.OpenComponent<TelerikButton>(0);
            footer.AddComponentParameter(1, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, MatchingCustomerConfirm));
            footer.AddComponentParameter(2, "ThemeColor", "primary");
            // Both footer buttons are disabled once confirm or cancel has been pressed. They are
            // enabled again only when a save returns Failure.
            footer.AddComponentParameter(3, "Enabled", !isMatchingCustomerConfirmSubmitted);
            footer.AddComponentParameter(4, "ChildContent", (RenderFragment)(text => text.AddContent(0, Lang["customer_bank_warning_matching_confirm"].Value)));
            footer.CloseComponent();
            footer.OpenComponent<TelerikButton>(5);
            footer.AddComponentParameter(6, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, MatchingCustomerCancel));
            footer.AddComponentParameter(7, "ThemeColor", "secondary");
            footer.AddComponentParameter(8, "Enabled", !isMatchingCustomerConfirmSubmitted);
            footer.AddComponentParameter(9, "ChildContent", (RenderFragment)(text => text.AddContent(0, Lang["customer_bank_warning_matching_cancel"].Value)));
            footer.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Shows a plain grid of first and last names, without paging, sorting or filtering. When the
    /// customer link is allowed, a third column holds a link that opens the customer's page in a
    /// new tab, built from /nav/customernew/ and the CustomerId.
    /// </summary>
    private void RenderMatchingCustomersGrid(RenderTreeBuilder builder, int sequence, List<Shared.Api.Models.Bank.SaveBankResult.CustomerInfo> customers)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TelerikGrid<Shared.Api.Models.Bank.SaveBankResult.CustomerInfo>>(0);
        builder.AddComponentParameter(1, "Data", customers);
        builder.AddComponentParameter(2, "Pageable", false);
        builder.AddComponentParameter(3, "Sortable", false);
        builder.AddComponentParameter(4, "FilterMode", GridFilterMode.None);
        builder.AddComponentParameter(5, "Class", "grid no-scrollbar");
        builder.AddComponentParameter(6, "GridColumns", (RenderFragment)(columns =>
        {
            columns.OpenComponent<GridColumn>(0);
            columns.AddComponentParameter(1, "Field", "FirstName");
            columns.AddComponentParameter(2, "Title", Lang["customer_info_first_name"].Value);
            columns.CloseComponent();
            columns.OpenComponent<GridColumn>(3);
            columns.AddComponentParameter(4, "Field", "LastName");
            columns.AddComponentParameter(5, "Title", Lang["customer_info_last_name"].Value);
            columns.CloseComponent();
            if (showOpenCustomerLink)
            {
                columns.OpenComponent<GridColumn>(6);
                columns.AddComponentParameter(7, "Field", "CustomerId");
                columns.AddComponentParameter(8, "Width", "100px");
                columns.AddComponentParameter(9, "Title", "");
                columns.AddComponentParameter(10, "Template", (RenderFragment<object>)(dataItem => link =>
                {
                    var customerInfo = (Shared.Api.Models.Bank.SaveBankResult.CustomerInfo)dataItem;
                    link.OpenElement(0, "a");
                    link.AddAttribute(1, "class", "open-customer btn btn-primary btn-customer-link");
                    link.AddAttribute(2, "href", "/nav/customernew/" + customerInfo.CustomerId);
                    link.AddAttribute(3, "target", "_blank");
                    link.AddContent(4, Lang["customer_info_open"].Value);
                    link.AddMarkupContent(5, "&nbsp;");
                    link.OpenComponent<TelerikFontIcon>(6);
                    link.AddComponentParameter(7, "Icon", (FontIcon)164);
                    link.CloseComponent();
                    link.CloseElement();
                }));
                columns.CloseComponent();
            }
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Binds TelerikForm to editModel and sets FluentValidationValidator as its validator.
    /// FormItems declares the items and FormItemsTemplate decides their order and which of them are
    /// shown. The empty FormButtons removes the form's default buttons. The reference capture fills
    /// telerikForm, which the Save button and the scan handler use.
    /// </summary>
    private void BuildBankForm(RenderTreeBuilder builder, int sequence)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TelerikForm>(0);
        builder.AddComponentParameter(1, "Model", editModel);
        builder.AddComponentParameter(2, "Class", "form");
        builder.AddComponentParameter(3, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, context => HandleValidSubmit(context)));
        builder.AddComponentParameter(4, "OnInvalidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleInvalidSubmit));
        builder.AddComponentParameter(5, "FormItems", (RenderFragment)BuildFormItems);
        builder.AddComponentParameter(6, "FormItemsTemplate", (RenderFragment<FormItemsTemplateContext>)(formContext => layout => BuildFormItemsLayout(layout, formContext)));
        builder.AddComponentParameter(7, "FormValidation", (RenderFragment)(validation =>
        {
            validation.OpenComponent<FluentValidationValidator>(0);
            validation.AddComponentParameter(1, "Validator", validator);
            validation.CloseComponent();
        }));
        builder.AddComponentParameter(8, "FormButtons", (RenderFragment)(buttons => { }));
        builder.AddComponentReferenceCapture(9, value => telerikForm = (TelerikForm)value);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Declares every form item under a Field key. BuildFormItemsLayout looks up each key with the
    /// dictionary indexer, so removing or renaming an item here without the same change there
    /// throws at render time.
    /// </summary>
    private void BuildFormItems(RenderTreeBuilder builder)
    {
        RenderTemplateFormItem(builder, 0, "TypeId", typeItem =>
        {
            RenderLabel(typeItem, 0, "bankType", "k-label k-form-label " + GetRequiredFieldClass(reqFields.IsTypeRequired), Lang["customer_bank_type"]);
            // In edit mode with the payment processor, or after tokenization, the type dropdown
            // sits in a two-column grid next to the Change Bank button.
            if (showOmniaPayChange)
            {
                typeItem.OpenElement(1, "div");
                typeItem.AddAttribute(2, "style", "display: grid; grid-template-columns: 6fr 1fr;");
                typeItem.OpenElement(3, "div");
                typeItem.AddAttribute(4, "style", "grid-column: 1;");
                RenderDropDownList(typeItem, 5, "bankType", bankTypes, "Type", "Id", editModel.TypeId, value => editModel.TypeId = value, () => editModel.TypeId, readOnly: typeReadOnly);
                RenderValidationMessage(typeItem, 6, () => editModel.TypeId);
                typeItem.CloseElement();
                typeItem.OpenElement(7, "div");
                typeItem.AddAttribute(8, "style", "grid-column: 2; padding-left: 10px;");
                typeItem.OpenComponent<TelerikButton>(9);
                typeItem.AddComponentParameter(10, "Class", "btn-blue");
                typeItem.AddComponentParameter(11, "ButtonType", ButtonType.Button);
                typeItem.AddComponentParameter(12, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ChangeBank));
                typeItem.AddComponentParameter(13, "ChildContent", (RenderFragment)(text => text.AddContent(0, Lang["customer_bank_change_bank"].Value)));
                typeItem.CloseComponent();
                typeItem.CloseElement();
                typeItem.CloseElement();
            }
            else
            {
                RenderDropDownList(typeItem, 14, "bankType", bankTypes, "Type", "Id", editModel.TypeId, value => editModel.TypeId = value, () => editModel.TypeId, readOnly: typeReadOnly);
                RenderValidationMessage(typeItem, 15, () => editModel.TypeId);
            }
        });

        // The routing input has three layouts: with the Verify button and an optional scan button,
        // with only a scan button when scanning is enabled and a scanner model is set, or on its
        // own. Only the Verify layout passes IsRoutingEnabled; the others pass null, which leaves
        // Enabled unset. Double blind entry renders the input as a password.
        RenderTemplateFormItem(builder, 1, "RoutingNum", routing =>
        {
            RenderLabel(routing, 0, "routingNumber", "k-label k-form-label " + GetRequiredFieldClass(reqFields.IsRoutingNumberRequired), Lang["customer_bank_routing_number"]);
            if (enableCashSvcABA)
            {
                routing.OpenElement(1, "div");
                routing.AddAttribute(2, "style", "display: grid; grid-template-columns: 6fr 1fr; 1fr;");
                routing.OpenElement(3, "div");
                routing.AddAttribute(4, "style", "grid-column:1;");
                RenderTextBox(routing, 5, "routingNumber", routingReadOnly, editModel.ForceDoubleBlindEntryOfRoutingAndAccount, IsRoutingEnabled, editModel.RoutingNum, value => editModel.RoutingNum = value, () => editModel.RoutingNum);
                routing.CloseElement();
                routing.OpenElement(6, "div");
                routing.AddAttribute(7, "style", "grid-column:2; padding-left: 10px;");
                routing.OpenComponent<TelerikButton>(8);
                routing.AddComponentParameter(9, "Class", "btn-blue");
                routing.AddComponentParameter(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SetBankNameFromRoutingNumber));
                routing.AddComponentParameter(11, "Enabled", IsRoutingEnabled);
                routing.AddComponentParameter(12, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Verify")));
                routing.CloseComponent();
                routing.CloseElement();
                if (editModel.EnableExtCheckScanner && editModel.ExtCheckScannerModel != null)
                {
                    RenderCheckScanButton(routing, 13, "grid-column:3; padding-left: 10px;");
                }
                routing.CloseElement();
            }
            else if (editModel.EnableExtCheckScanner && editModel.ExtCheckScannerModel != null)
            {
                routing.OpenElement(14, "div");
                routing.AddAttribute(15, "style", "display: grid; grid-template-columns: 6fr 1fr;");
                routing.OpenElement(16, "div");
                routing.AddAttribute(17, "style", "grid-column:1;");
                RenderTextBox(routing, 18, "routingNumber", routingReadOnly, editModel.ForceDoubleBlindEntryOfRoutingAndAccount, null, editModel.RoutingNum, value => editModel.RoutingNum = value, () => editModel.RoutingNum);
                routing.CloseElement();
                RenderCheckScanButton(routing, 19, "grid-column:2; padding-left: 10px;");
                routing.CloseElement();
            }
            else
            {
                routing.OpenElement(20, "div");
                RenderTextBox(routing, 21, "routingNumber", routingReadOnly, editModel.ForceDoubleBlindEntryOfRoutingAndAccount, null, editModel.RoutingNum, value => editModel.RoutingNum = value, () => editModel.RoutingNum);
                routing.CloseElement();
            }
            RenderValidationMessage(routing, 22, () => editModel.RoutingNum);
            // The confirmation input appears when either double blind entry or the confirmation
            // rule is on. Its validation message is rendered in every case.
            if (editModel.ForceDoubleBlindEntryOfRoutingAndAccount || editModel.EnableBankRoutingandAccountNumberConfirmation)
            {
                RenderLabel(routing, 23, "confirmRoutingNumber", "k-label k-form-label " + GetRequiredFieldClass(reqFields.IsRoutingNumberRequired), Lang["customer_bank_routing_number_confirm"]);
                if (enableCashSvcABA)
                {
                    routing.OpenElement(24, "div");
                    routing.AddAttribute(25, "style", "display: grid; grid-template-columns: 6fr 1fr;");
                    routing.OpenElement(26, "div");
                    routing.AddAttribute(27, "style", "grid-column:1;");
                    RenderTextBox(routing, 28, "confirmRoutingNumber", routingReadOnly, editModel.ForceDoubleBlindEntryOfRoutingAndAccount, IsRoutingEnabled, editModel.RoutingNumberConfirmation, value => editModel.RoutingNumberConfirmation = value, () => editModel.RoutingNumberConfirmation);
                    routing.CloseElement();
                    routing.CloseElement();
                }
                else
                {
                    RenderTextBox(routing, 29, "confirmRoutingNumber", routingReadOnly, editModel.ForceDoubleBlindEntryOfRoutingAndAccount, null, editModel.RoutingNumberConfirmation, value => editModel.RoutingNumberConfirmation = value, () => editModel.RoutingNumberConfirmation);
                }
            }
            RenderValidationMessage(routing, 30, () => editModel.RoutingNumberConfirmation);
        });

        RenderTemplateFormItem(builder, 2, "AccountNum", account =>
        {
            RenderLabel(account, 0, "accountNumber", "k-label k-form-label " + GetRequiredFieldClass(reqFields.IsRoutingNumberRequired), Lang["customer_bank_account_number"]);
            account.OpenElement(1, "div");
            account.AddAttribute(2, "class", "account-number");
            // The account number is masked until the toggle reveals it. The toggle is offered only
            // when unmasking is allowed and double blind entry is off, so under double blind entry
            // the number stays masked.
            RenderTextBox(account, 3, "accountNumber", accountNumReadOnly, !unmaskBankAccount, null, editModel.AccountNum, value => editModel.AccountNum = value, () => editModel.AccountNum);
            if (!editModel.ForceDoubleBlindEntryOfRoutingAndAccount && AllowUnmasking)
            {
                RenderUnmaskToggle(account, 4, unmaskBankAccount, () => unmaskBankAccount = !unmaskBankAccount);
            }
            account.CloseElement();
            RenderValidationMessage(account, 5, () => editModel.AccountNum);
            if (editModel.ForceDoubleBlindEntryOfRoutingAndAccount || editModel.EnableBankRoutingandAccountNumberConfirmation)
            {
                RenderLabel(account, 6, "confirmAccountNumber", "k-label k-form-label " + GetRequiredFieldClass(reqFields.IsRoutingNumberRequired), Lang["customer_bank_account_number_confirm"]);
                account.OpenElement(7, "div");
                account.AddAttribute(8, "class", "account-number");
                if (!editModel.ForceDoubleBlindEntryOfRoutingAndAccount && AllowUnmasking)
                {
                    RenderUnmaskToggle(account, 9, unmaskConfirmBankAccount, () => unmaskConfirmBankAccount = !unmaskConfirmBankAccount);
                }
                // The confirmation field stays masked under double blind entry even if its toggle
                // state is unmasked.
                RenderTextBox(account, 10, "confirmAccountNumber", accountNumReadOnly, editModel.ForceDoubleBlindEntryOfRoutingAndAccount || !unmaskConfirmBankAccount, null, editModel.AccountNumberConfirmation, value => editModel.AccountNumberConfirmation = value, () => editModel.AccountNumberConfirmation);
                account.CloseElement();
            }
            RenderValidationMessage(account, 11, () => editModel.AccountNumberConfirmation);
        });

        RenderTemplateFormItem(builder, 3, "Name", bankName =>
        {
            RenderLabel(bankName, 0, "bankName", GetRequiredFieldClass(reqFields.IsBankNameRequired) + " k-label k-form-label", Lang["customer_bank_bank_name"]);
            bankName.OpenComponent<TelerikTextBox>(1);
            bankName.AddComponentParameter(2, "Id", "bankName");
            // Becomes read-only after a bank is tokenized, so the name from the routing lookup
            // cannot be edited.
            bankName.AddComponentParameter(3, "ReadOnly", bankNameReadOnly);
            bankName.AddComponentParameter(4, "Value", editModel.Name);
            bankName.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<string>(this, value => editModel.Name = value));
            bankName.AddComponentParameter(6, "ValueExpression", (Expression<Func<string>>)(() => editModel.Name));
            bankName.CloseComponent();
            RenderValidationMessage(bankName, 7, () => editModel.Name);
        });

        RenderTemplateFormItem(builder, 4, "CountryId", country =>
        {
            RenderLabel(country, 0, "country", GetRequiredFieldClass(reqFields.IsCountryRequired) + " k-label k-form-label", Lang["customer_bank_country"]);
            // The OnChange handler reloads the state list for the selected country.
            RenderDropDownList(country, 1, "country", countries, "CountryName", "Id", editModel.CountryId, value => editModel.CountryId = value, () => editModel.CountryId, onChange: EventCallback.Factory.Create<object>(this, CountryChange));
            RenderValidationMessage(country, 2, () => editModel.CountryId);
        });

        RenderFormItem(builder, 5, Lang["customer_bank_address"], "Address1", GetRequiredFieldClass(reqFields.IsBankAddressRequired));
        RenderFormItem(builder, 6, Lang["customer_bank_suite"], "Address2", GetRequiredFieldClass(reqFields.IsBankAddress2Required));
        RenderFormItem(builder, 7, Lang["customer_bank_city"], "City", GetRequiredFieldClass(reqFields.IsBankCityRequired));

        RenderTemplateFormItem(builder, 8, "StateId", state =>
        {
            RenderLabel(state, 0, "state", GetRequiredFieldClass(reqFields.IsBankStateRequired) + " k-label k-form-label", Lang["customer_bank_state"]);
            RenderDropDownList(state, 1, "state", states, "State", "StateId", editModel.StateId, value => editModel.StateId = value, () => editModel.StateId, autoPopupHeight: false);
            RenderValidationMessage(state, 2, () => editModel.StateId, "k-form-error k-invalid-msg");
        });

        // The label switches to postal code when the non-US customer entry rule is on.
        RenderFormItem(builder, 9, Lang[isCanadianCustomization ? "customer_bank_postal" : "customer_bank_zip"], "Zip", GetRequiredFieldClass(reqFields.IsBankZipCodeRequired));
        RenderFormItem(builder, 10, Lang["customer_bank_phone"], "Phone", GetRequiredFieldClass(reqFields.IsBankPhoneRequired));
        RenderFormItem(builder, 11, Lang["customer_bank_last_statement"], "PrevStmtDate", GetRequiredFieldClass(reqFields.IsLastStatementRequired));
        RenderFormItem(builder, 12, Lang["customer_bank_direct_deposit"], "IsDirectDeposit", GetRequiredFieldClass(reqFields.IsDirectDepositRequired));
        // Passing null for the class omits the Class parameter, so no required styling is applied.
        RenderFormItem(builder, 13, Lang["customer_bank_primary_account"], "Primary", null);

        RenderTemplateFormItem(builder, 14, "Status", status =>
        {
            RenderLabel(status, 0, "bankStatus", GetRequiredFieldClass(reqFields.IsStatusRequired) + " k-label k-form-label", Lang["customer_bank_status"]);
            RenderDropDownList(status, 1, "bankStatus", statuses, "Type", "Id", editModel.Status, value => editModel.Status = value, () => editModel.Status);
            RenderValidationMessage(status, 2, () => editModel.Status);
        });

        RenderTemplateFormItem(builder, 15, "IsHidden", hidden =>
        {
            RenderLabel(hidden, 0, "displayType", "k-label k-form-label", Lang["customer_bank_display"]);
            RenderDropDownList(hidden, 1, "displayType", displayTypes, "Type", "Id", editModel.IsHidden, value => editModel.IsHidden = value, () => editModel.IsHidden);
            RenderValidationMessage(hidden, 2, () => editModel.IsHidden);
        });

        RenderFormItem(builder, 16, Lang["customer_bank_account_open_date"], "AccountOpenDate", GetRequiredFieldClass(reqFields.IsAccountOpenDateRequired));

        RenderTemplateFormItem(builder, 17, "NumNSFs", nsfs =>
        {
            RenderLabel(nsfs, 0, "num_nsfs", GetRequiredFieldClass(reqFields.IsNumberOfNSFsRequired) + " k-label k-form-label", Lang["num_nsfs"]);
            // Whole numbers only, with zero decimals.
            RenderNumericTextBox(nsfs, 1, "num_nsfs", 0, null, editModel.NumNSFs, value => editModel.NumNSFs = value, () => editModel.NumNSFs);
            RenderValidationMessage(nsfs, 2, () => editModel.NumNSFs);
        });

        RenderTemplateFormItem(builder, 18, "BankVerificationOption", verification =>
        {
            RenderLabel(verification, 0, "bank_verification_method", GetRequiredFieldClass(reqFields.IsBankVerifiedRequired) + " k-label k-form-label", Lang["workflow_step_bank_verification_bank_verification_method"]);
            RenderDropDownList(verification, 1, "bank_verification_method", optionItems, "Item", "OptionItemId", editModel.BankVerificationOption, value => editModel.BankVerificationOption = value, () => editModel.BankVerificationOption);
            RenderValidationMessage(verification, 2, () => editModel.BankVerificationOption, "k-form-error k-invalid-msg");
        });

        RenderTemplateFormItem(builder, 19, "BeginBalanceAmt", balance =>
        {
            RenderLabel(balance, 0, "beginning-balance", GetRequiredFieldClass(reqFields.IsBeginningBalanceAmountRequired) + " k-label k-form-label", Lang["customer_bank_beginning_balance"]);
            RenderNumericTextBox(balance, 1, "beginning-balance", 2, "C", editModel.BeginBalanceAmt, value => editModel.BeginBalanceAmt = value, () => editModel.BeginBalanceAmt);
            RenderValidationMessage(balance, 2, () => editModel.BeginBalanceAmt, "k-form-error k-invalid-msg");
        });

        RenderTemplateFormItem(builder, 20, "EndBalanceAmt", balance =>
        {
            RenderLabel(balance, 0, "ending-balance", GetRequiredFieldClass(reqFields.IsEndingBalanceAmountRequired) + " k-label k-form-label", Lang["customer_bank_ending_balance"]);
            RenderNumericTextBox(balance, 1, "ending-balance", 2, "C", editModel.EndBalanceAmt, value => editModel.EndBalanceAmt = value, () => editModel.EndBalanceAmt);
            RenderValidationMessage(balance, 2, () => editModel.EndBalanceAmt, "k-form-error k-invalid-msg");
        });

        RenderTemplateFormItem(builder, 21, "CreditAmt", credits =>
        {
            RenderLabel(credits, 0, "deposits-credits", GetRequiredFieldClass(reqFields.IsDepositsOrCreditsAmountRequired) + " k-label k-form-label", Lang["customer_bank_deposits_credits"]);
            RenderNumericTextBox(credits, 1, "deposits-credits", 2, "C", editModel.CreditAmt, value => editModel.CreditAmt = value, () => editModel.CreditAmt);
            RenderValidationMessage(credits, 2, () => editModel.CreditAmt, "k-form-error k-invalid-msg");
        });

        RenderTemplateFormItem(builder, 22, "DebitAmt", debits =>
        {
            RenderLabel(debits, 0, "withdrawls-debits", GetRequiredFieldClass(reqFields.IsWithdrawalsOrDebitsAmountRequired) + " k-label k-form-label", Lang["customer_bank_withdrawls_debits"]);
            RenderNumericTextBox(debits, 1, "withdrawls-debits", 2, "C", editModel.DebitAmt, value => editModel.DebitAmt = value, () => editModel.DebitAmt);
            RenderValidationMessage(debits, 2, () => editModel.DebitAmt, "k-form-error k-invalid-msg");
        });

        RenderFormItem(builder, 23, Lang["customer_bank_cod_chk_num"], "CodNum", null);

        RenderTemplateFormItem(builder, 24, "CustomFields", customFields =>
        {
            customFields.OpenComponent<EditCustomFieldValues>(0);
            // A new account passes 0 as RecordId and store 0 when no customer is loaded. Edits
            // flow back into editModel.CustomFields, which the save copies onto the bank record.
            customFields.AddComponentParameter(1, "RecordId", ActiveBank?.Id ?? 0u);
            customFields.AddComponentParameter(2, "Category", CustomFieldCategory.CustomerBankAccount);
            customFields.AddComponentParameter(3, "StoreId", customer?.StoreId ?? 0u);
            customFields.AddComponentParameter(4, "Values", editModel.CustomFields);
            customFields.AddComponentParameter(5, "ValuesChanged", EventCallback.Factory.Create<List<CustomFieldValueDataModel>>(this, value => editModel.CustomFields = value));
            customFields.CloseComponent();
        });
    }

    /// <summary>
    /// Sets the visible order of the declared items. The four balance fields appear only when
    /// TypeId equals 1, and a null TypeId counts as 0 and hides them. The COD number appears only
    /// when its rule is on.
    /// </summary>
    private void BuildFormItemsLayout(RenderTreeBuilder builder, FormItemsTemplateContext formContext)
    {
        var items = formContext.Items.Cast<IFormItem>().ToDictionary(formItem => formItem.Field, formItem => formItem);
        RenderFormItemRenderer(builder, 0, items["TypeId"]);
        RenderFormItemRenderer(builder, 1, items["RoutingNum"]);
        RenderFormItemRenderer(builder, 2, items["AccountNum"]);
        RenderFormItemRenderer(builder, 3, items["Name"]);
        RenderFormItemRenderer(builder, 4, items["CountryId"]);
        RenderFormItemRenderer(builder, 5, items["Address1"]);
        RenderFormItemRenderer(builder, 6, items["Address2"]);
        RenderFormItemRenderer(builder, 7, items["City"]);
        RenderFormItemRenderer(builder, 8, items["StateId"]);
        RenderFormItemRenderer(builder, 9, items["Zip"]);
        RenderFormItemRenderer(builder, 10, items["Phone"]);
        RenderFormItemRenderer(builder, 11, items["PrevStmtDate"]);
        RenderFormItemRenderer(builder, 12, items["IsDirectDeposit"]);
        RenderFormItemRenderer(builder, 13, items["Primary"]);
        RenderFormItemRenderer(builder, 14, items["Status"]);
        RenderFormItemRenderer(builder, 15, items["IsHidden"]);
        RenderFormItemRenderer(builder, 16, items["AccountOpenDate"]);
        RenderFormItemRenderer(builder, 17, items["NumNSFs"]);
        RenderFormItemRenderer(builder, 18, items["BankVerificationOption"]);
        if ((editModel.TypeId ?? 0) == 1)
        {
            RenderFormItemRenderer(builder, 19, items["BeginBalanceAmt"]);
            RenderFormItemRenderer(builder, 20, items["EndBalanceAmt"]);
            RenderFormItemRenderer(builder, 21, items["CreditAmt"]);
            RenderFormItemRenderer(builder, 22, items["DebitAmt"]);
        }
        if (enableCod)
        {
            RenderFormItemRenderer(builder, 23, items["CodNum"]);
        }
        RenderFormItemRenderer(builder, 24, items["CustomFields"]);
    }

    /// <summary>
    /// Wraps the item renderer in a region so every call can use the same inner sequence numbers.
    /// </summary>
    private static void RenderFormItemRenderer(RenderTreeBuilder builder, int sequence, IFormItem item)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TelerikFormItemRenderer>(0);
        builder.AddComponentParameter(1, "Item", item);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Declares a form item whose content is fully supplied by the template, including its label
    /// and validation message.
    /// </summary>
    private static void RenderTemplateFormItem(RenderTreeBuilder builder, int sequence, string field, RenderFragment template)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<FormItem>(0);
        builder.AddComponentParameter(1, "Field", field);
        builder.AddComponentParameter(2, "Template", template);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Declares a form item that Telerik renders with its default editor for the field. A null
    /// cssClass leaves out the Class parameter.
    /// </summary>
    private static void RenderFormItem(RenderTreeBuilder builder, int sequence, string labelText, string field, string cssClass)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<FormItem>(0);
        builder.AddComponentParameter(1, "LabelText", labelText);
        builder.AddComponentParameter(2, "Field", field);
        if (cssClass != null)
        {
            builder.AddComponentParameter(3, "Class", cssClass);
        }
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private static void RenderLabel(RenderTreeBuilder builder, int sequence, string forId, string cssClass, string text)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "label");
        builder.AddAttribute(1, "for", forId);
        builder.AddAttribute(2, "class", cssClass);
        builder.AddContent(3, text);
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// A null enabled value adds no Enabled parameter, so the text box keeps its own default.
    /// ValueExpression tells validation which model field the box edits, and validation messages
    /// are matched through it.
    /// </summary>
    private void RenderTextBox(RenderTreeBuilder builder, int sequence, string id, bool readOnly, bool password, bool? enabled, string value, Action<string> setValue, Expression<Func<string>> valueExpression)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TelerikTextBox>(0);
        builder.AddComponentParameter(1, "Id", id);
        builder.AddComponentParameter(2, "ReadOnly", readOnly);
        builder.AddComponentParameter(3, "Password", password);
        if (enabled.HasValue)
        {
            builder.AddComponentParameter(4, "Enabled", enabled.Value);
        }
        builder.AddComponentParameter(5, "Value", value);
        builder.AddComponentParameter(6, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        builder.AddComponentParameter(7, "ValueExpression", valueExpression);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Generic over the item and value types, so one helper serves the uint, bool and other
    /// dropdowns. ReadOnly and OnChange are added only when given. By default the popup height is
    /// set to auto, and the state list turns this off.
    /// </summary>
    private void RenderDropDownList<TItem, TValue>(RenderTreeBuilder builder, int sequence, string id, IEnumerable<TItem> data, string textField, string valueField, TValue value, Action<TValue> setValue, Expression<Func<TValue>> valueExpression, bool? readOnly = null, EventCallback<object>? onChange = null, bool autoPopupHeight = true)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TelerikDropDownList<TItem, TValue>>(0);
        builder.AddComponentParameter(1, "Id", id);
        builder.AddComponentParameter(2, "Data", data);
        builder.AddComponentParameter(3, "TextField", textField);
        builder.AddComponentParameter(4, "ValueField", valueField);
        if (readOnly.HasValue)
        {
            builder.AddComponentParameter(5, "ReadOnly", readOnly.Value);
        }
        if (onChange.HasValue)
        {
            builder.AddComponentParameter(6, "OnChange", onChange.Value);
        }
        builder.AddComponentParameter(7, "Value", value);
        builder.AddComponentParameter(8, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        builder.AddComponentParameter(9, "ValueExpression", valueExpression);
        if (autoPopupHeight)
        {
            builder.AddComponentParameter(10, "DropDownListSettings", (RenderFragment)(settings =>
            {
                settings.OpenComponent<DropDownListPopupSettings>(0);
                settings.AddComponentParameter(1, "Height", "auto");
                settings.CloseComponent();
            }));
        }
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Spin arrows are off. The format is added only when given; the balance fields pass "C" with
    /// two decimals.
    /// </summary>
    private void RenderNumericTextBox<TValue>(RenderTreeBuilder builder, int sequence, string id, int decimals, string format, TValue value, Action<TValue> setValue, Expression<Func<TValue>> valueExpression)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TelerikNumericTextBox<TValue>>(0);
        builder.AddComponentParameter(1, "Id", id);
        builder.AddComponentParameter(2, "Decimals", decimals);
        builder.AddComponentParameter(3, "Arrows", false);
        if (format != null)
        {
            builder.AddComponentParameter(4, "Format", format);
        }
        builder.AddComponentParameter(5, "Value", value);
        builder.AddComponentParameter(6, "ValueChanged", EventCallback.Factory.Create(this, setValue));
        builder.AddComponentParameter(7, "ValueExpression", valueExpression);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Shows the messages for the field named by the expression. An optional class overrides the
    /// styling.
    /// </summary>
    private static void RenderValidationMessage<TValue>(RenderTreeBuilder builder, int sequence, Expression<Func<TValue>> field, string cssClass = null)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TelerikValidationMessage<TValue>>(0);
        builder.AddComponentParameter(1, "For", field);
        if (cssClass != null)
        {
            builder.AddComponentParameter(2, "Class", cssClass);
        }
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// Places a scan button in a styled grid cell. Clicking it runs CheckScan.
    /// </summary>
    private void RenderCheckScanButton(RenderTreeBuilder builder, int sequence, string style)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", style);
        builder.OpenComponent<TelerikButton>(2);
        builder.AddComponentParameter(3, "Class", "btn-blue");
        builder.AddComponentParameter(4, "ButtonType", ButtonType.Button);
        builder.AddComponentParameter(5, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CheckScan));
        builder.AddComponentParameter(6, "ChildContent", (RenderFragment)(text => text.AddContent(0, Lang["customer_scan_check"].Value)));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Shows an eye icon while the value is unmasked and a slashed eye while it is masked.
    /// ButtonType.Button keeps a click from submitting the form.
    /// </summary>
    private void RenderUnmaskToggle(RenderTreeBuilder builder, int sequence, bool unmasked, Action toggle)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<TelerikButton>(0);
        builder.AddComponentParameter(1, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, toggle));
        builder.AddComponentParameter(2, "Class", "bank-account-toggle");
        builder.AddComponentParameter(3, "Icon", unmasked ? SvgIcon.Eye : SvgIcon.EyeSlash);
        builder.AddComponentParameter(4, "FillMode", "flat");
        builder.AddComponentParameter(5, "ButtonType", ButtonType.Button);
        builder.CloseComponent();
        builder.CloseRegion();
    }
}
