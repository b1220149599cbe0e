/*
 * Renders a customer header from the details supplied by the bound component. Each detail gets a
 * localized label and a value shaped by its format type. SSN values are masked or shown in full
 * depending on the current user's group membership, and phone numbers are formatted for the
 * current culture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Components;
using Serilog;
using Zenlaria.App.Components.Helper;
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Lms.Api.Loan.Enumeration;
using Zenlaria.Lms.Api.Utility.ExtensionMethods;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components.Headers;


public partial class CustomerHeaderUI : WorkflowComponentUIBase<CustomerHeader>
{

    [Inject] protected Microsoft.Extensions.Localization.IStringLocalizer<ResourceFiles.Lang> ZenlariaLocalizer { get; set; }
    
    private Dictionary<string, int> displayDetails = new Dictionary<string, int>();

    /// <summary>
    /// A null component yields an empty sequence rather than null, so the markup can always
    /// enumerate it.
    /// </summary>
    private IEnumerable<Shared.Workflow.Models.HeaderDetail> details => Component?.GetDetails() ?? Array.Empty<HeaderDetail>();

    private string GetLabel(HeaderDetail detail)
    {
        if (string.IsNullOrEmpty(detail.Label))
        {
            return string.Empty;
        }
        
        // The stored label is used as a localization key, and the translated text gets a trailing
        // colon.
        return $"{ZenlariaLocalizer[detail.Label]}:";
    }
    
    private string GetText(HeaderDetail detail)
    {
        // Format types other than "ssn" and "phone", including null, pass the raw value through
        // unchanged.
        return detail.FormatType switch
        {
            "ssn" => FormatSSN(detail.Value),
            "phone" => FormatPhone(detail.Value),
            _ => detail.Value,
        };
    }

    private string FormatSSN(string value)
    {
        // The final argument is true only when one of the user's groups is named exactly
        // "Show_full_SSN".
        return NINExtensions.FormatNIN(value, NINType.SSN, User.Groups.Any( x => x.Name == "Show_full_SSN"));
    }

    private string FormatPhone(string value)
    {
        PhoneNumber phoneNumber = new PhoneNumber(value, CultureInfo.CurrentCulture, Log.Logger);
        // A null formatted result becomes an empty string, so the header never shows null.
        return phoneNumber.FormattedDisplay(CultureInfo.CurrentCulture, false, false, User, Log.Logger) ?? string.Empty;
    }    
}
