/*
 * Exposes published property data as string key-value pairs.
 */
namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;

public interface IPublishProperties
{
    Dictionary<string, string> GetPublishedPropertyData();
}
