/*
 * Base contract for workflow parts, inherited by the controller, step and information block
 * contracts. Each component carries three ids, the instance properties, inclusion and active
 * conditions alongside IsIncluded and IsWorkable flags, header text, errors and a data accessor.
 * It reports progress through six events, from LoadingComplete through ErrorEncountered, the last
 * of which carries a string payload.
 */
#nullable disable
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Utility;
using System;
using System.Collections.Generic;

namespace Zenlaria.Shared.Workflow.Models
{
    public interface IWorkflowComponent
    {
        event EventHandler<EventArgs> LoadingComplete;

        event EventHandler<EventArgs> SaveComponent;

        event EventHandler<EventArgs> SaveComplete;

        event EventHandler<EventArgs> PropertiesUpdated;

        event EventHandler<EventArgs> Finished;

        event EventHandler<Zenlaria.Lms.Api.Utility.EventArgs<string>> ErrorEncountered;

        /// <summary>
        /// Nullable, unlike DefinitionComponentId, so an instance id can be absent while the
        /// definition id is a plain Guid.
        /// </summary>
        Guid? WorkflowComponentId { get; set; }

        Guid DefinitionComponentId { get; set; }

        Guid? WorkflowComponentParentId { get; set; }

        WorkflowInstanceProperties InstanceProperties { get; set; }

        IWorkflowCondition InclusionCondition { get; set; }

        IWorkflowCondition ActiveCondition { get; set; }

        bool IsWorkable { get; set; }

        bool IsIncluded { get; set; }

        List<MultiLingualValue> HeaderText { get; set; }

        bool IsLoaded { get; set; }

        bool IsDefinitionReadOnly { get; set; }

        List<string> Errors { get; set; }

        IWorkflowDataAccessor DataAccessor { get; set; }

        IWorkflowComponent Clone();

        void ConfigureComponent();

        void CheckConditions();

        void RevertToDefinition();

        List<IWorkflowCondition> GetConditions();
    }
}
