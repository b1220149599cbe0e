/*
 * Wraps vehicle header entries in a public list field that starts empty.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace Zenlaria.Shared.Workflow.Models
{
    public class VehiclePropertyHeaderInfo
    {
        public List<VehiclePropertyHeaderInfoList> VehiclePropertyHeaderList = new List<VehiclePropertyHeaderInfoList>();
    }
}
