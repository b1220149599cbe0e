using Zenlaria.App.Components.Helper;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using System.Globalization;
using Serilog;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.CustomerPortal.Customer.Profile;

/// <summary>
/// Component code behind logic to handle the display of the support contact information.
/// </summary>
public partial class ProfileSupport
{
    /// <summary>
    /// Represents the Id of the mode in which the profile is being viewed.
    /// </summary>
    [Parameter]
    public string ModeId { get; set; }

    /// <summary>
    /// Represents the Id of the active customer.
    /// </summary>
    [Parameter]
    public string CustId { get; set; }

    /// <summary>
    /// Represents the support telephone number displayed on the component.
    /// </summary>
    [Parameter]
    public string SupportPhone { get; set; }

    /// <summary>
    /// Represents the service provider support email address.
    /// </summary>
    [Parameter]
    public string SupportEmail { get; set; }

    /// <summary>
    /// Represents a service to get localized textual elements.
    /// </summary>
    [Inject]
    IStringLocalizer<Lang> Lang { get; init; }

    private string SupportPhoneNumber { get; set; }
    private string SupportString { get; set; }

    /// <summary>
    /// Method to load component data before the rendering of it's contents.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // Runs the base initialization first so anything it sets up is in place before the support
        // text is built from the parameters.
        await base.OnInitializedAsync();

        LoadComponentData();

        // The four branches cover every combination of a formatted phone number and an email
        // address. With neither, a separate message is used rather than the base message with
        // nothing after it. For example, a phone and an email produce "message phone or email.".
        if (!string.IsNullOrEmpty(SupportPhoneNumber) && !string.IsNullOrEmpty(SupportEmail))
        {
            SupportString = (string)Lang["profile_customer_support_message"] + " "
                                  + SupportPhoneNumber + " " + (string)Lang["or"] + " "
                                  + SupportEmail + ".";
        }
        else if (!string.IsNullOrEmpty(SupportPhoneNumber) && string.IsNullOrEmpty(SupportEmail))
        {
            SupportString = (string)Lang["profile_customer_support_message"] + " "
                                  + SupportPhoneNumber + ".";
        }
        else if (string.IsNullOrEmpty(SupportPhoneNumber) && !string.IsNullOrEmpty(SupportEmail))
        {
            SupportString = (string)Lang["profile_customer_support_message"] + " "
                                  + SupportEmail + ".";
        }
        else
        {
            SupportString = (string)Lang["profile_customer_support_message_noData"];
        }

        // The text is assigned during initialization, so this requests a render that picks up the
        // value just set.
        StateHasChanged();
    }

    private void LoadComponentData()
    {
        // Null is mapped to an empty string so that the checks in the branches compare against one
        // consistent empty value.
        SupportPhoneNumber = FormatPhoneNumber(SupportPhone) ?? string.Empty;
    }

    private string FormatPhoneNumber(string phoneNumber)
    {
        // A blank or whitespace-only number skips formatting entirely and yields an empty string,
        // which leads to the email-only or no-data message.
        if (!string.IsNullOrWhiteSpace(phoneNumber))
        {
            // Formatting uses the current UI culture and the active customer's id, and any
            // failures are reported through the global Serilog logger.
            return new PhoneNumber(phoneNumber, CultureInfo.CurrentCulture, Log.Logger)
                .FormattedDisplay(CultureInfo.CurrentCulture,
                                  false,
                                  false,
                                  CustId,
                                  Log.Logger) ?? string.Empty;
        }

        return string.Empty;
    }
}
