/*
 * Fills a vehicle property's year, make, model, series, style, estimated value and max loan amount
 * from a Black Book lookup keyed by its VIN. LookupVehicleByVin checks the VIN and feature flags,
 * resolves a store id from the user or else the customer, then calls BlackBookProvider with the
 * VIN, vehicle type, store, tag state and optional mileage. A null or error result clears the
 * identifying fields and shows notifications; otherwise the first entry of each returned list is
 * copied in. The result is kept in blackBookDistinctValues.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Telerik.Blazor.Components;
using TimeZoneConverter;
using Zenlaria.App.Components.Providers;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Utility;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.BlackBook;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.User;
using vNext.BlazorComponents.FluentValidation;

namespace Zenlaria.App.Components.Customer.Vehicle;

public partial class CustVehiclePropEditComp : ComponentBase, IValidatorFactory
{
    enum PropertyType
    {
        Personal = 1,
        Vehicle = 2,
    }

    private async Task LookupVehicleByVin()
    {
        var vehicleType = GetVehicleType();
        // Hides earlier notifications first so messages from a previous lookup do not linger
        // beside the new outcome.
        Notification?.HideAll();

        // Runs only for a non-blank VIN with Black Book and VIN lookup enabled, and only for
        // passenger or commercial vehicles; commercial also needs enableBlackBookCommercial. Any
        // other case just writes diagnostics to the console and leaves the property untouched.
        if (string.IsNullOrWhiteSpace(ActiveVehicleProp.VehicleVin) || !enableBlackBook || !blackBookByVin
            || (vehicleType != VehicleType.Passenger && vehicleType != VehicleType.Commercial)
            || (vehicleType == VehicleType.Commercial && !enableBlackBookCommercial))
        {
            Console.WriteLine("Vehicle Type String: " + ActiveVehicleProp.VehicleVin);
            Console.WriteLine("Vehicle Type Enum: " + vehicleType.GetDescription());
            Console.WriteLine($"Enable Commercial: {enableBlackBookCommercial}");
            return;
        }

        var storeId = (await UserService.GetUser()).StoreId;
        // A store id of 0 from the user is treated as unset, so the customer's store is used
        // instead.
        if (storeId == 0)
        {
            storeId = (await CustomerService.GetCustomer(false)).StoreId;
        }

        // Mileage is passed only when it parses as an int; blank or non-numeric text such as "12k"
        // sends null.
        blackBookDistinctValues = await BlackBookProvider.BlackBookLookup(
            ActiveVehicleProp.VehicleVin,
            vehicleType,
            storeId,
            ActiveVehicleProp.VehicleTagStateId,
            !string.IsNullOrWhiteSpace(ActiveVehicleProp.Mileage) && int.TryParse(ActiveVehicleProp.Mileage, out var lookupMileage) ? lookupMileage : default(int?),
            CancellationToken.None);
        // Set even when the result is null or an error, so it records that a lookup ran, not that
        // it succeeded.
        wasBlackbookRun = true;

        if (blackBookDistinctValues == null)
        {
            var notFound = new NotificationModel
            {
                Text = "Vin was not found by Blackbook.",
                ThemeColor = "warning",
                CloseAfter = 0,
                Closable = false
            };
            Notification?.Show(notFound);
            // Year becomes null and the text fields empty, while EstimatedValue and MaxLoanAmount
            // keep their earlier values.
            ActiveVehicleProp.VehicleYear = null;
            ActiveVehicleProp.VehicleMake = string.Empty;
            ActiveVehicleProp.VehicleModel = string.Empty;
            ActiveVehicleProp.BbSeries = string.Empty;
            ActiveVehicleProp.BbStyle = string.Empty;
            return;
        }

        if (blackBookDistinctValues?.IsError ?? false)
        {
            // Shows the provider's error text, then a fixed warning; with CloseAfter 0 and
            // Closable false, both stay until the next HideAll.
            var error = new NotificationModel
            {
                Text = blackBookDistinctValues.Error,
                ThemeColor = "error",
                CloseAfter = 0,
                Closable = false
            };
            Notification?.Show(error);
            ActiveVehicleProp.VehicleYear = null;
            ActiveVehicleProp.VehicleMake = string.Empty;
            ActiveVehicleProp.VehicleModel = string.Empty;
            ActiveVehicleProp.BbSeries = string.Empty;
            ActiveVehicleProp.BbStyle = string.Empty;
            var warning = new NotificationModel
            {
                Text = "Please correct the following errors before continuing: The following errors are from Blackbook: VIN not found",
                ThemeColor = "warning",
                CloseAfter = 0,
                Closable = false
            };
            Notification?.Show(warning);
            return;
        }

        // Takes only the first entry of each list; an empty list leaves that field's existing
        // value in place.
        if (blackBookDistinctValues?.Years.Count > 0)
        {
            ActiveVehicleProp.VehicleYear = blackBookDistinctValues.Years.First();
        }
        if (blackBookDistinctValues?.Makes.Count > 0)
        {
            ActiveVehicleProp.VehicleMake = blackBookDistinctValues.Makes.First();
        }
        if (blackBookDistinctValues?.Models.Count > 0)
        {
            ActiveVehicleProp.VehicleModel = blackBookDistinctValues.Models.First();
        }
        if (blackBookDistinctValues?.Series.Count > 0)
        {
            ActiveVehicleProp.BbSeries = blackBookDistinctValues.Series.First();
        }
        if (blackBookDistinctValues?.Styles.Count > 0)
        {
            ActiveVehicleProp.BbStyle = blackBookDistinctValues.Styles.First();
        }

        // Only a positive estimate overwrites the value and marks the source "BB"; zero keeps the
        // previous value and source.
        if (blackBookDistinctValues?.EstimatedValue > 0)
        {
            ActiveVehicleProp.EstimatedValue = blackBookDistinctValues.EstimatedValue;
            ActiveVehicleProp.EstimatedValueSource = "BB";
        }
        if (blackBookDistinctValues?.MaxLoanAmount > 0)
        {
            ActiveVehicleProp.MaxLoanAmount = blackBookDistinctValues.MaxLoanAmount;
        }

        // With positive mileage the raw estimate is replaced by GetEstimatedValue over the
        // estimate and VehicleMileages; mileage "0" or blank keeps the raw estimate.
        if (blackBookDistinctValues?.EstimatedValue > 0 && !string.IsNullOrEmpty(ActiveVehicleProp.Mileage)
            && int.TryParse(ActiveVehicleProp.Mileage, out var mileageValue) && mileageValue > 0)
        {
            ActiveVehicleProp.EstimatedValue = GetEstimatedValue(blackBookDistinctValues.EstimatedValue, blackBookDistinctValues.VehicleMileages);
        }

        // Re-renders with the filled fields; the early-return branches above do not call it.
        StateHasChanged();
    }
}
