/*
 * Topic contract for a data-input component: nullable topic and data-type ids, a component type,
 * list data, validation settings with a Validate switch, and an async per-customer list fetch.
 */
#nullable disable
using System.Collections.Generic;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Workflow;

namespace Zenlaria.Shared.Workflow.Models
{
    public interface IWorkflowTopic
    {
        public TopicList? TopicId { get; set; }
        uint? DataType { get; set; }
        ComponentType CompType { get; set; }
        List<ListInfo> ListData { get; set; }
        GenericDataInputValidation Validation { get; set; }
        public bool Validate { get; set; }

        public System.Threading.Tasks.Task GetListInfo(uint customerId);
    }
}
