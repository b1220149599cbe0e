/*
 * Json.NET settings for workflow component data, writing and reading type names where needed and
 * resolving them through the workflow binder.
 */
using Microsoft.AspNetCore.Components.Forms;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;

namespace Zenlaria.App.Lms.Providers
{
    public class WorkflowSerializationSettings : JsonSerializerSettings
    {
        public WorkflowSerializationSettings() : base()
        {
            this.TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple;
            // Auto writes a type name only when the runtime type differs from the declared type.
            this.TypeNameHandling = TypeNameHandling.Auto;
            this.SerializationBinder = new WorkflowSerializationBinder();
            this.Formatting = Formatting.Indented;
        }
    }
}
