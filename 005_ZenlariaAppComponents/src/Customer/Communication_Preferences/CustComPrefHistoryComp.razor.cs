/*
 * Code-behind for a component that displays the customer's historical communication-method
 * records, which it receives through Methods, with localized text.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Customer.Communication_Preferences;

public partial class CustComPrefHistoryComp : ComponentBase
{
    [Parameter]
    public List<CustomerCommunicationMethods> Methods { get; set; }

    [Inject]
    private IStringLocalizer<Lang> Lang { get; set; }
}
