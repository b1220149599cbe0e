/*
 * One name-and-value pair; both parts are nullable strings.
 */
namespace Zenlaria.Shared.Api.Models.Company;

public class CreditCardProcessorExtensionSettingList
{
    public string? SettingName { get; set; }
    public string? Value { get; set; }
}
