/*
 * A menu entry with text, a URL, an untyped icon and nested child entries.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Loan;

public class MenuItem
{
    public string? Text { get; set; }
    public string? Url { get; set; }
    public object? Icon { get; set; }
    public List<MenuItem>? SubSectionList { get; set; }
}
