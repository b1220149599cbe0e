/*
 * Declares part of a customer edit component's state: a CustomerEdit model set to a new instance
 * so it is never null before any data arrives, string fields that default to empty, and flags for
 * customer status and the military check that both default to enabled.
 */
using Flurl.Util;
using FluentValidation.Results;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Telerik.SvgIcons;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System.CustomFields;
using Zenlaria.Shared.Api.Models.User;
using CUST = Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Customer.General_Information;

public partial class CustInfoEditComp : ComponentBase
{
    private CustomerEdit Customer { get; set; } = new CustomerEdit();
    private string confirmDialogTextToken = string.Empty;
    private bool customerStatusEnabled = true;
    private string militaryStatusTitle = String.Empty;
    private string militaryCheckTitle = String.Empty;
    private bool isMilitaryCheckEnabled = true;

    private string initialEmailAddress = string.Empty;

    /// <summary>
    /// Pairs a CustomerType with its display text; Name has no default, so it stays null until it
    /// is set.
    /// </summary>
    private class DdlCustomerType
    {
        public CustomerType Type { get; set; }
        public string Name { get; set; }
    }
}
