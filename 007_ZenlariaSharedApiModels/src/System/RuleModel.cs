/*
 * Wraps a single rule value as a string, null until set.
 */
namespace Zenlaria.Shared.Api.Models.System
{
  public class RuleModel
  {
    public string Value { get; set; }
  }
}
