/*
 * Renders a read-only customer profile panel by writing the render tree directly rather than
 * through markup. BuildRenderTree emits a general section and an other section, then a shared
 * container holding the max-loan section and, for individuals with demographics on, a demographics
 * section. Each section is wrapped by OpenSection and CloseSection and filled through AddRow,
 * which takes a RenderFragment for the value cell. All values are read from the parameters at
 * render time, and CustomerDetails must be set before the first render because several members
 * dereference it without a null check. The only internal state is the unhide flag, which the
 * masked-ID button toggles.
 */
using CustomerStatus = Zenlaria.Lms.Api.Enumeration.Customer.CustomerStatus;
using CustomerType = Zenlaria.Lms.Api.Enumeration.CustomerType;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Helper;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.SvgIcons;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Lms.Api.Utility.ExtensionMethods;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.Store;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.User;

namespace Zenlaria.App.Components.Customer.General_Information;

public class CustInfoDetailsComp : ComponentBase
{
    [Parameter] public User? User { get; set; }
    [Parameter] public string? OnlineUsernamesString { get; set; }
    [Parameter] public Store? Store { get; set; }
    [Parameter] public bool? DemographicsEnabled { get; set; }
    [Parameter] public bool AllowUnhide {  get; set; }

    [Parameter] public CustomerDemographics? CustomerDemographics { get; set; }
    [Parameter] public CustomerDetails? CustomerDetails { get; set; }
    [Parameter] public CustomerDetails? ReferredCustomer { get; set; }
    [Parameter] public string? HeardAboutText { get; set; }
    [Parameter] public string? UpdatedBy { get; set; }
    [Parameter] public CustomerMilitary? CustomerMilitary { get; set; }
    [Parameter] public List<ZenlariaTimezone>? Timezones { get; set; }

    [Inject] IStringLocalizer<Lang> Lang { get; set; } = null!;

    /// <summary>
    /// The full number shows only while both flags are true. Turning AllowUnhide off masks the
    /// number again even if unhide was left true, and only ToggleUnhide ever changes unhide.
    /// </summary>
    bool ShowFullSsn => AllowUnhide && unhide;
    bool unhide;

    /// <summary>
    /// Added as a valueless attribute to every element rendered here, the way Blazor CSS isolation
    /// marks elements, so styles scoped to this identifier apply to them.
    /// </summary>
    const string Scope = "b-6a8t4o26qx";
    const string InfoClass = "component-piece cust-info-grid-info";

    /// <summary>
    /// Throws InvalidOperationException when CustomerDetails or its CustomerType is null. In the
    /// unchecked context an integral value wider than a byte keeps only its low byte.
    /// </summary>
    byte CustomerTypeCode => unchecked((byte)(CustomerDetails?.CustomerType).Value);

    /// <summary>
    /// The null-forgiving operator does not guard anything: a null CustomerDetails throws
    /// NullReferenceException here, and through this property so do NinDescription and the NIN row.
    /// </summary>
    NINType? NinType => (NINType?)CustomerDetails!.NinTypeId;

    /// <summary>
    /// Falls back to the SSN description both when no NIN type is set and when the description
    /// lookup yields null.
    /// </summary>
    string NinDescription => (NinType.HasValue ? EnumerationExtensions.GetDescription(NinType.Value) : null)
        ?? EnumerationExtensions.GetDescription(NINType.SSN);

    /// <summary>
    /// Lets a caller holding a reference to this component force a re-render, for example after
    /// changing fields inside objects it already passed in, which Blazor would not otherwise
    /// notice.
    /// </summary>
    public void Refresh()
    {
        StateHasChanged();
    }

    /// <summary>
    /// Each section is placed in its own region so that its internal sequence numbers form a
    /// separate numbering space. This lets every section restart at 0 without confusing the diff.
    /// The max-loan and demographics sections share one extra inner div.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "cust-info-details");
        builder.AddAttribute(2, Scope);

        builder.OpenRegion(3);
        RenderGeneralSection(builder);
        builder.CloseRegion();

        builder.OpenRegion(4);
        RenderOtherSection(builder);
        builder.CloseRegion();

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, Scope);

        builder.OpenRegion(7);
        RenderMaxLoanSection(builder);
        builder.CloseRegion();

        // A null DemographicsEnabled counts as off.
        if (DemographicsEnabled == true && CustomerTypeCode == (byte)CustomerType.Individual)
        {
            builder.OpenRegion(8);
            RenderDemographicsSection(builder);
            builder.CloseRegion();
        }

        builder.CloseElement();
        builder.CloseElement();
    }

    void RenderGeneralSection(RenderTreeBuilder builder)
    {
        OpenSection(builder, Lang["customer_info_general"]);

        // Row sequences start at 20 so that the row regions never collide with the 0–11 frames
        // OpenSection adds in the same region.
        AddRow(builder, 20, Lang["customer_info_status"], b =>
        {
            // Throws when CustomerDetails or StatusId is null. An OnHold status is shown in red,
            // and the enum description is used as the localization key.
            var statusId = (CustomerDetails?.StatusId).Value;
            b.OpenElement(0, "label");
            if (statusId == (uint)CustomerStatus.OnHold)
                b.AddAttribute(1, "style", "color: red;");
            b.AddAttribute(2, Scope);
            b.AddContent(3, Lang[Misc.GetEnumDescription((CustomerStatus)(int)statusId)]);
            b.CloseElement();
        });

        // Only a value of exactly 1 shows Individual; null or any other value shows Business.
        AddRow(builder, 21, Lang["customer_info_customer_type"], b =>
            b.AddContent(0, CustomerDetails?.CustomerType == 1 ? Lang["Individual"] : Lang["Business"]));

        AddRow(builder, 22, Lang["customer_info_case#"], b => b.AddContent(0, CustomerDetails?.CaseNumber));

        // The branches use disjoint sequence numbers (23–26 and 27–36), so switching customer type
        // replaces rows rather than patching one row's frames into another's.
        if (CustomerTypeCode == (byte)CustomerType.Individual)
        {
            AddRow(builder, 23, Lang["customer_info_first_name"], b => b.AddContent(0, CustomerDetails?.FirstName));
            AddRow(builder, 24, Lang["customer_info_middle_name"], b => b.AddContent(0, CustomerDetails?.MiddleName));
            AddRow(builder, 25, Lang["customer_info_last_name"], b => b.AddContent(0, CustomerDetails?.LastName));
            AddRow(builder, 26, Lang["customer_info_suffix"], b => b.AddContent(0, CustomerDetails?.Suffix));
        }
        else if (CustomerTypeCode == (byte)CustomerType.Business)
        {
            // The business name is stored in FirstName.
            AddRow(builder, 27, Lang["customer_info_business_name"], b => b.AddContent(0, CustomerDetails?.FirstName));
            AddRow(builder, 28, Lang["customer_info_type_of_business"], b => b.AddContent(0, CustomerDetails?.TypeOfBusiness));
            AddRow(builder, 29, Lang["customer_info_business_description"], b => b.AddContent(0, CustomerDetails?.BusinessDecription));
            AddRow(builder, 30, Lang["customer_info_worker_comp_insurance"], b => b.AddContent(0, CustomerDetails?.WorkCompNum));
            AddRow(builder, 31, Lang["customer_info_worker_comp_policy_amount"], b =>
                b.AddContent(0, CustomerDetails?.WorkCompAmount?.ToString("c")));
            AddRow(builder, 32, Lang["customer_info_worker_comp_policy_renewal_date"], b =>
                b.AddContent(0, CustomerDetails?.WorkCompRenewalDate?.ToShortDateString()));
            AddRow(builder, 33, Lang["customer_info_annual_cc_limit_amount"], b =>
                b.AddContent(0, CustomerDetails?.AnnualCcLimit?.ToString("c")));
            AddRow(builder, 34, Lang["customer_info_corp_doc_id"], b => b.AddContent(0, CustomerDetails?.CorpDocIdNum));
            AddRow(builder, 35, Lang["customer_info_exempt_cert_number"], b => b.AddContent(0, CustomerDetails?.ExemptCertNum));
            AddRow(builder, 36, Lang["customer_info_check_preferred_rate"], b =>
            {
                // A null rate still renders the " %" suffix on its own.
                b.AddContent(0, CustomerDetails?.ChkPreferredRate);
                b.AddContent(1, " %");
            });
        }

        AddRow(builder, 37, Lang["customer_info_dba"], b => b.AddContent(0, CustomerDetails?.Dba));

        // The header comes from NinHeader. The toggle button appears only when unhiding is
        // allowed, and ShowFullSsn decides whether FormatNIN returns the full or the masked
        // number. A missing NIN type is formatted as SSN.
        AddRow(builder, 38, NinHeader(), b =>
        {
            if (AllowUnhide)
            {
                b.OpenComponent<TelerikButton>(0);
                // Creating the callback with this as the receiver makes Blazor re-render the
                // component after each click, so the icon, the title and the number all update
                // together.
                b.AddComponentParameter(1, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleUnhide));
                b.AddComponentParameter(2, "Class", "ssn-toggle");
                b.AddComponentParameter(3, "FillMode", "flat");
                b.AddComponentParameter(4, "Size", "sm");
                // The title text is a localized format string that takes the NIN description, such
                // as the SSN description, as its argument.
                b.AddComponentParameter(5, "Title", (string)Lang[unhide ? "hide_nin" : "show_nin", NinDescription]);
                b.AddComponentParameter(6, "Icon", unhide ? SvgIcon.Eye : SvgIcon.EyeSlash);
                b.CloseComponent();
            }
            b.AddContent(7, NINExtensions.FormatNIN(CustomerDetails!.Ssn, NinType ?? NINType.SSN, ShowFullSsn));
        });

        if (CustomerTypeCode == (byte)CustomerType.Individual)
        {
            // The style pins the value cell to grid column 2.
            AddRow(builder, 39, Lang["customer_info_birth_date"], b => b.AddContent(0, Misc.HumanDate(CustomerDetails!.Birthdate)),
                infoStyle: "grid-column:2;");
            AddRow(builder, 40, Lang["customer_info_marital_status"], b => b.AddContent(0, CustomerDetails?.MstatusType));
        }

        AddRow(builder, 41, Lang["customer_info_contract_language"], b => b.AddContent(0, CustomerDetails?.Language));

        AddRow(builder, 42, Lang["customer_info_email_address"], b =>
        {
            // A null, empty or whitespace-only address shows N/A and no link.
            if (string.IsNullOrWhiteSpace(CustomerDetails?.EmailAddress))
            {
                b.AddContent(0, Lang["N/A"]);
            }
            else
            {
                b.OpenElement(1, "a");
                b.AddAttribute(2, "style", "color: #0d6efd;");
                // A plain string onclick is emitted as an HTML attribute and runs as browser
                // script, not as a Blazor event. It opens a fixed-size popup with the customer Id
                // in the query string.
                b.AddAttribute(3, "onclick", $"window.open('/Customer/EmailComm?cid={CustomerDetails?.Id}', 'name', 'width=770,height=725')");
                b.AddAttribute(4, Scope);
                b.AddContent(5, CustomerDetails?.EmailAddress);
                b.CloseElement();
            }
        });

        AddRow(builder, 43, Lang["customer_info_online_username"], b => b.AddContent(0, OnlineUsernamesString));

        CloseSection(builder);
    }

    void RenderOtherSection(RenderTreeBuilder builder)
    {
        OpenSection(builder, Lang["customer_info_other"]);

        AddRow(builder, 20, Lang["customer_info_store"], b =>
        {
            b.AddContent(0, Store?.StoreNumber);
            b.AddContent(1, " ");
            b.AddContent(2, Store?.StoreName);
        });

        if (CustomerTypeCode == (byte)CustomerType.Individual)
        {
            AddRow(builder, 21, Lang["customer_info_military_or_dependent"], b =>
                b.AddContent(0, YesNo(CustomerDetails?.IsMilitary)));

            // Start and end dates appear only when IsMilitary converts to true. Convert.ToBoolean
            // turns a null into false.
            if (Convert.ToBoolean(CustomerDetails!.IsMilitary))
            {
                AddRow(builder, 22, Lang["customer_info_military_start_date"], b => b.AddContent(0, CustomerMilitary?.StartDate));
                AddRow(builder, 23, Lang["customer_info_military_end_date"], b => b.AddContent(0, CustomerMilitary?.EndDate));
            }
        }

        AddRow(builder, 24, Lang["customer_info_preferred_timezone"], b =>
        {
            // A null or 0 id shows "not selected". A real id with an empty or null Timezones list
            // renders an empty cell.
            if (CustomerDetails?.PreferredTimezoneId is uint timezoneId && timezoneId != 0)
            {
                if (Timezones != null && Timezones.Count != 0)
                {
                    // When no timezone matches the id, FirstOrDefault yields null and the cell
                    // stays empty.
                    b.AddContent(0, Timezones.Where(x => x.ZenlariaTimezoneId == timezoneId).Select(x => x.Name).FirstOrDefault());
                }
            }
            else
            {
                b.AddContent(1, Lang["customer_info_not_selected"]);
            }
        });

        AddRow(builder, 25, Lang["customer_info_public_id"], b => b.AddContent(0, CustomerDetails?.PublicId));
        AddRow(builder, 26, Lang["customer_info_referral_id"], b => b.AddContent(0, CustomerDetails?.ReferralId));

        AddRow(builder, 27, Lang["customer_info_referred_by"], b =>
        {
            // Links to the referring customer's view page; when there is no referring customer it
            // shows N/A.
            if (ReferredCustomer != null)
            {
                b.OpenElement(0, "a");
                b.AddAttribute(1, "href", $"/customer/router?action=view&id={ReferredCustomer.Id}");
                b.AddAttribute(2, Scope);
                b.AddContent(3, ReferredCustomer.FirstName);
                b.AddContent(4, " ");
                b.AddContent(5, ReferredCustomer.LastName);
                b.CloseElement();
            }
            else
            {
                b.AddContent(6, Lang["N/A"]);
            }
        });

        AddRow(builder, 28, Lang["customer_info_heard_about"], b => b.AddContent(0, HeardAboutText));
        AddRow(builder, 29, Lang["customer_info_updated"], b =>
            b.AddContent(0, Convert.ToDateTime(CustomerDetails?.LastUpdateDate).ToShortDateString()));
        AddRow(builder, 30, Lang["customer_info_updated_by"], b => b.AddContent(0, UpdatedBy));
        AddRow(builder, 31, Lang["customer_info_time_in_us"], b => b.AddContent(0, CustomerDetails?.OiTimeInCountry));
        AddRow(builder, 32, Lang["customer_info_payday_loan_6_months"], b =>
            b.AddContent(0, YesNo(CustomerDetails?.PaydayLastSixMonths)));

        CloseSection(builder);
    }

    void RenderMaxLoanSection(RenderTreeBuilder builder)
    {
        OpenSection(builder, Lang["customer_header_max_loan_amounts"]);

        // Advance and title maximums apply only to individuals. The LOC and installment rows show
        // for every customer type.
        if (CustomerTypeCode == (byte)CustomerType.Individual)
        {
            AddRow(builder, 20, Lang["customer_max_advance"], MoneyOrNotAvailable(CustomerDetails?.MaxAdvLoanAmount));
            AddRow(builder, 21, Lang["customer_max_title"], MoneyOrNotAvailable(CustomerDetails?.MaxTtlLoanAmount));
        }

        // Passing infoClass replaces the default value-cell classes for this one row.
        AddRow(builder, 22, Lang["customer_max_loc"], MoneyOrNotAvailable(CustomerDetails?.MaxLocLoanAmount),
            infoClass: "component-piece cust-info-grid-item");
        AddRow(builder, 23, Lang["customer_max_installment"], MoneyOrNotAvailable(CustomerDetails?.MaxIntLoanAmount));

        CloseSection(builder);
    }

    void RenderDemographicsSection(RenderTreeBuilder builder)
    {
        OpenSection(builder, Lang["customer_info_customer_description"]);

        AddRow(builder, 20, Lang["customer_info_eye_color"], b => b.AddContent(0, CustomerDemographics?.EyeColor));
        AddRow(builder, 21, Lang["customer_info_race"], b => b.AddContent(0, CustomerDemographics?.Race));
        AddRow(builder, 22, Lang["customer_info_height"], b => b.AddContent(0, CustomerDetails?.Height));
        AddRow(builder, 23, Lang["customer_info_weight"], b => b.AddContent(0, CustomerDetails?.Weight));
        AddRow(builder, 24, Lang["customer_info_sex"], b => b.AddContent(0, CustomerDetails?.Sex));

        CloseSection(builder);
    }

    /// <summary>
    /// For individuals the header follows NinTypeId: ALT gives alternate ID, SIN gives SIN, and
    /// anything else gives SSN. Businesses get EIN. For any other type the method returns null, and
    /// the header cell renders empty.
    /// </summary>
    string? NinHeader()
    {
        if (CustomerTypeCode == (byte)CustomerType.Individual)
        {
            if (CustomerDetails!.NinTypeId == (uint)NINType.ALT)
                return Lang["customer_info_alternateid"];
            if (CustomerDetails.NinTypeId == (uint)NINType.SIN)
                return Lang["customer_info_sin"];
            return Lang["customer_info_ssn"];
        }
        if (CustomerTypeCode == (byte)CustomerType.Business)
            return Lang["customer_info_ein"];
        return null;
    }

    /// <summary>
    /// Takes object so that it can accept any flag type. Null converts to false and shows No.
    /// </summary>
    string YesNo(object? value)
    {
        return Convert.ToBoolean(value) ? Lang["Yes"] : Lang["No"];
    }

    /// <summary>
    /// Only this method changes unhide. Its effect on the display also depends on AllowUnhide
    /// through ShowFullSsn.
    /// </summary>
    void ToggleUnhide()
    {
        unhide = !unhide;
    }

    /// <summary>
    /// The returned fragment captures the amount. For example, 1500m renders as 1500.00 in the
    /// current culture's currency format, while null renders an N/A label.
    /// </summary>
    static RenderFragment MoneyOrNotAvailable(decimal? amount) => b =>
    {
        if (amount.HasValue)
        {
            b.AddContent(0, amount.Value.ToString("c"));
        }
        else
        {
            b.OpenElement(1, "label");
            b.AddAttribute(2, Scope);
            b.AddContent(3, "N/A");
            b.CloseElement();
        }
    };

    /// <summary>
    /// Closes the label and the title div itself, but leaves the outer component div and the p-2
    /// body div open so that rows can be added. CloseSection must follow.
    /// </summary>
    static void OpenSection(RenderTreeBuilder builder, string title)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "component");
        builder.AddAttribute(2, Scope);
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "component-title");
        builder.AddAttribute(5, Scope);
        builder.OpenElement(6, "label");
        builder.AddAttribute(7, Scope);
        builder.AddContent(8, title);
        builder.CloseElement();
        builder.CloseElement();
        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "p-2");
        builder.AddAttribute(11, Scope);
    }

    /// <summary>
    /// Closes the body div and then the outer component div that OpenSection left open, so every
    /// OpenSection call needs exactly one matching call here.
    /// </summary>
    static void CloseSection(RenderTreeBuilder builder)
    {
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Wraps each row in a region keyed by its sequence, so the fixed 0–11 numbering inside can
    /// repeat across rows. Each sequence number must stay constant at its call site.
    /// </summary>
    static void AddRow(RenderTreeBuilder builder, int sequence, string? header, RenderFragment content,
        string infoClass = InfoClass, string? infoStyle = null)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "component-item cust-info-grid");
        builder.AddAttribute(2, Scope);
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "component-piece cust-info-grid-header");
        builder.AddAttribute(5, Scope);
        builder.AddContent(6, header);
        builder.CloseElement();
        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", infoClass);
        // Skipping sequence 9 when no style is given is allowed, because sequence numbers only
        // need to stay in increasing order.
        if (infoStyle != null)
            builder.AddAttribute(9, "style", infoStyle);
        builder.AddAttribute(10, Scope);
        // Adding a RenderFragment gives that fragment its own numbering space, which is why every
        // value lambda can start at 0.
        builder.AddContent(11, content);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseRegion();
    }
}
