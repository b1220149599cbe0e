/*
 * Pairs an alert or special message type with its explanation text.
 */
namespace Zenlaria.Shared.Api.Models.Workflow;

using System;

public class AlertsSpecialMessages
{
    public string Type { get; set; }
    public string Explanation { get; set; }

}
