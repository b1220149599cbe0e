namespace Zenlaria.Shared.Api.Models.CardProcessing.OmniaPay;

/// <summary>
/// Which fields the embedded card form requires.
/// </summary>
public class FormFieldsRequired
{
}
