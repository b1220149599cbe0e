namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay;

/// <summary>
/// Which fields the embedded card form shows.
/// </summary>
public class FormFieldsShow
{
}
