/*
 * Carries one alert or special message as a type and explanation.
 */
using System;

namespace Zenlaria.Shared.Api.Models.Reports
{

    public class AlertsSpecialMessage
    {
        public string Type { get; set; }
        public string Explanation { get; set; }
    }
}
