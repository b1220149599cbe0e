/*
 * Part of the vehicle-property edit component that adjusts a Black Book estimated value by mileage
 * and sets which vehicle fields are shown for each vehicle type. The mileage adjustment picks a
 * condition column from blackBookValueField. It then finds the mileage band that contains the
 * vehicle's mileage and reads that column from the band through reflection over JsonProperty
 * names. The event handler awaits MaybeFetchVehicleInfo first, then sets the visibility flags from
 * GetVehicleType.
 */
using System.Net.Http.Json;
using System.Reflection;
using Microsoft.AspNetCore.Components;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telerik.Blazor.Components;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.BlackBook;
using vNext.BlazorComponents.FluentValidation;
using Console=System.Console;

namespace Zenlaria.App.Components.Customer.Vehicle;

public partial class CustVehiclePropEditComp : ComponentBase, IValidatorFactory
{
    /// <summary>
    /// Returns estimatedValue unchanged when the mileage is zero or less, or when no band contains
    /// it. Otherwise it adds the band's adjustment for the condition level implied by
    /// blackBookValueField.
    /// </summary>
    private decimal GetUpdatedBBValueByMileage(List<VehicleMileage> vehicleMileages, decimal estimatedValue)
    {
        var mileage = decimal.Parse(this.ActiveVehicleProp.Mileage);

        if (mileage > 0)
        {
            var adjustValue = "0";

            string adjustField = "clean";
            // "xclean" is tested first because it also contains "clean"; with the tests reversed,
            // an extra-clean field would read the clean column.
            if (blackBookValueField.Contains("xclean"))
            {
                adjustField = "extraclean";
            }
            else if (blackBookValueField.Contains("clean"))
            {
                adjustField = "clean";
            }
            else if (blackBookValueField.Contains("avg"))
            {
                adjustField = "average";
            }

            // Both ends of a band are inclusive, and the first matching band wins if ranges
            // overlap; for example, a mileage of 30000 matches a band from 25000 to 50000.
            var    mileageBand = vehicleMileages.FirstOrDefault(x => decimal.Parse(x.Beginrange) <= mileage && mileage <= decimal.Parse(x.Endrange));
            if (mileageBand != null)
            {
                // Finds the band property whose JsonProperty name equals adjustField, such as
                // "average", and takes its value as text.
                adjustValue = mileageBand.GetType().GetProperties().FirstOrDefault(x => x.GetCustomAttribute<JsonPropertyAttribute>().PropertyName == adjustField).GetValue(mileageBand).ToString();
                // An empty adjustment value is treated as zero, so the estimate passes through
                // unchanged.
                var mileageAdjustment = !string.IsNullOrEmpty(adjustValue) ? decimal.Parse(adjustValue) : 0;
                // An adjustment larger in magnitude than half the estimate is replaced by half the
                // estimate, keeping its sign. For example, an estimate of 10000 with an adjustment of 7000 gives
                // 15000.
                if (Math.Abs(mileageAdjustment) > estimatedValue / 2)
                {
                    mileageAdjustment = Math.Sign(mileageAdjustment) * (estimatedValue / 2);
                    return  estimatedValue + mileageAdjustment;
                }

                return  estimatedValue + mileageAdjustment;
            }

            return estimatedValue;
        }

        return estimatedValue;
    }
    
    private async Task SelectBlackbookFieldsAvailableEventHandler(object vehicleType)
    {
        Console.WriteLine("SelectBlackbookFieldsAvailablerEventHandler: Beginning");
        // The fetch is awaited before the switch, so GetVehicleType is read only after it
        // completes.
        await MaybeFetchVehicleInfo();
        
        // Year, make and model are shown for every listed type, series only for Passenger, and
        // body style only for Passenger and Commercial. A type not listed here leaves all flags as
        // they were.
        switch (GetVehicleType())
        {
            case VehicleType.Commercial:
                VehicleYearVisible = true;
                VehicleMakeVisible = true;
                VehicleModelVisible = true;
                VehicleSeriesVisible = false;
                VehicleBodyStyleVisible = true;
                break;
            case VehicleType.Passenger:
                VehicleYearVisible = true;
                VehicleMakeVisible = true;
                VehicleModelVisible = true;
                VehicleSeriesVisible = true;
                VehicleBodyStyleVisible = true;
                break;
            case VehicleType.Trailer:
                VehicleYearVisible = true;
                VehicleMakeVisible = true;
                VehicleModelVisible = true;
                VehicleSeriesVisible = false;
                VehicleBodyStyleVisible = false;
                break;
            case VehicleType.Boat:
                VehicleYearVisible = true;
                VehicleMakeVisible = true;
                VehicleModelVisible = true;
                VehicleSeriesVisible = false;
                VehicleBodyStyleVisible = false;
                break;
            case VehicleType.RV:
                VehicleYearVisible = true;
                VehicleMakeVisible = true;
                VehicleModelVisible = true;
                VehicleSeriesVisible = false;
                VehicleBodyStyleVisible = false;
                break;
            case VehicleType.Motorcycle:
                VehicleYearVisible = true;
                VehicleMakeVisible = true;
                VehicleModelVisible = true;
                VehicleSeriesVisible = false;
                VehicleBodyStyleVisible = false;
                break;
        }
    }
}
