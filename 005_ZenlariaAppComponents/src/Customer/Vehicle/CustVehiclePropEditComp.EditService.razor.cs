/*
 * Adds an injected edit service to the vehicle property edit component, a Blazor component that
 * also serves as a FluentValidation validator factory.
 */
using FluentValidation;
using Microsoft.AspNetCore.Components;
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Json;
using Telerik.FontIcons;
using Zenlaria.App.Services.Customer.Vehicle;
using Zenlaria.BlazorComponents.Models.FormValidation;
using Zenlaria.Database;
using Zenlaria.ProgramParameter;
using Zenlaria.Service;
using Zenlaria.Shared.Business;
using Zenlaria.Utility;
using vNext.BlazorComponents.FluentValidation;
using PropMasterService = Zenlaria.Lms.Service.PropMasterService;

namespace Zenlaria.App.Components.Customer.Vehicle
{
    #region comp

    public partial class CustVehiclePropEditComp : ComponentBase, vNext.BlazorComponents.FluentValidation.IValidatorFactory
    {
        /// <summary>
        /// Blazor sets this after the constructor runs, so it is null there but available from
        /// initialization on; if the service is not registered, creating the component fails.
        /// </summary>
        [Inject] public CustVehiclePropEditService service { get; set; }
    }

    #endregion
}
