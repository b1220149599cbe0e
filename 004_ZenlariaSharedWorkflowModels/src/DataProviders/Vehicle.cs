/*
 * Plain mutable record of one vehicle: a uint id, descriptive strings including Year and Vin, and
 * the tag number with its StateType state.
 */
#nullable disable
using Zenlaria.Shared.Api.Models;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.Shared.Workflow.Models.DataProviders
{
    public class Vehicle
    {
        public uint Id { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Year { get; set; }
        public string Color { get; set; }
        public string Vin { get; set; }
        public string TagNumber { get; set; }
        public StateType TagState { get; set; }
    }
}
