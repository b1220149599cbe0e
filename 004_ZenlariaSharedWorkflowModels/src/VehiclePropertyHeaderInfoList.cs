/*
 * Describes one vehicle entry: make and model default to empty, while year and property type may
 * be null.
 */
using System.Dynamic;

namespace Zenlaria.Shared.Workflow.Models
{
    public class VehiclePropertyHeaderInfoList
    {   
        public string VehicleMake { get; set; } = string.Empty;

        public string VehicleModel { get; set; } = string.Empty;

        public int? VehicleYear { get; set; }

        public decimal MaxLoanAmount { get; set; }

        public uint? PropType { get; set; }
    }
}
