/*
 * Code-behind half of a Blazor component, holding a vehicle list passed from its parent and an
 * injected localizer.
 */
using Microsoft.AspNetCore.Components;
using Zenlaria.Shared.Api.Models.Customer;
using System.Collections.Generic;
using System.Net.Http;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.Customer.Vehicle
{
    public partial class CustVehiclePropDetailsComp
    {
        private CustVehicleLibrary lib = new();

        [Parameter]
        public List<CustomerVehicle> VP { get; set; }


        /// <summary>
        /// Set by the renderer before initialization, so it is unavailable in constructors.
        /// </summary>
        [Inject] IStringLocalizer<Lang> Lang { get; set; }
    }
}
