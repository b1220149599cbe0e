/*
 * Sets up Json.NET for workflow definitions. A type name is written only where the runtime type
 * differs from the declared type, and WorkflowSerializationBinder resolves it.
 */
using Newtonsoft.Json;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration
{
    public class WorkflowSerializationSettings : JsonSerializerSettings
    {
        public WorkflowSerializationSettings() : base() 
        {
            TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple;
            TypeNameHandling = TypeNameHandling.Auto;
            SerializationBinder = new WorkflowSerializationBinder();
            Formatting = Formatting.Indented;
        }
    }
}
