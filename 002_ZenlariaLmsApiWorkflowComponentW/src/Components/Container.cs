/*
 * Defines a step that holds cloned copies of its template components, one set for each iteration
 * id. The iteration ids come from RepeatingElement: a definition, or a container that does not
 * repeat, gets the single id 0, while Applicant uses the instance's customer id.
 * ConfigureComponent recomputes the ids, drops children whose id is gone, clones templates for
 * missing ids, then configures each child and forwards its PropertiesUpdated to the container.
 * Status reports complete when no child step is incomplete, and RevertToDefinition rebuilds the
 * children from reverted templates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Shared.Workflow.Models;
using ConfigurablePropertyDisplayType = Zenlaria.Lms.Api.Enumeration.Workflow.ConfigurablePropertyDisplayType;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
    [Serializable]
    public class Container : WorkflowStep
    {
        [Serializable]
        public class ChildComponent
        {
            /// <summary>
            /// The iteration id this child belongs to; it is 0 for a non-repeating container.
            /// </summary>
            public uint InstanceId { get; set; }
            public IWorkflowComponent? Component { get; set; }
        }

        public enum ContainerRepeatableElement : uint
        {
           /// <summary>
           /// Values are explicit because the enum is based on uint.
           /// </summary>
           [Description("Does Not Repeat")] None = 0, 
           [Description("Applicant")]Applicant = 1
        }
        #region ConfigurableProperties
        [ConfigurableProperty("Container Element Type",
            ConfigurablePropertyDisplayType.None)]
        public ContainerRepeatableElement RepeatingElement { get; set; } = ContainerRepeatableElement.None;

        [ConfigurableProperty("Repeated Components",
            ConfigurablePropertyDisplayType.None)]
        public List<IWorkflowComponent>? RepeatedComponents { get; set; }

        #endregion ConfigurableProperties

        #region PublishedProperties

        #endregion PublishedProperties

        #region Conditions/ActionItems

        #endregion Conditions/ActionItems

        #region Properties

        /// <summary>
        /// Recomputed on each ConfigureComponent; it always holds exactly one id after any path
        /// through the switch shown.
        /// </summary>
        public List<uint> InstanceIterationIds { get; set; } = new();
        public List<ChildComponent> ChildrenComponents { get; set; } = new ();

        public override WorkflowStepStatus Status
        {
            get
            {
                if (ChildrenComponents == null)
                {
                    return WorkflowStepStatus.Incomplete;
                }
                // Children that are not steps, or whose component is null, never block completion,
                // so an empty child list counts as Complete.
                if (!ChildrenComponents.Any(childComponent => 
                        childComponent.Component is IWorkflowStep { Status.IsComplete: false }))
                {
                    return WorkflowStepStatus.Complete;
                }
                
                return WorkflowStepStatus.Incomplete;
            }
        }
        #endregion Properties
        #region Constructors
        public Container()
        {
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        /// Children are cleared and templates reverted first, so ConfigureComponent clones fresh
        /// definition-state copies.
        /// </summary>
        public override void RevertToDefinition()
        {
            ChildrenComponents.Clear();
            if (RepeatedComponents != null)
            {
                foreach (var repeatedComponent in RepeatedComponents)
                {
                    repeatedComponent.RevertToDefinition(); //Ensure that all subchildren have been reverted
                }
            }
            ConfigureComponent();
            base.RevertToDefinition();
        }

        public override void ConfigureComponent()
        {
            // A definition has no customer, so it always uses the single iteration 0.
            if (InstanceProperties == null)
            {
                InstanceIterationIds.Clear();
                InstanceIterationIds.Add(0);
            }
            else
            {
                switch (RepeatingElement)
                {
                    case ContainerRepeatableElement.None:
                    {
                        InstanceIterationIds.Clear();
                        InstanceIterationIds.Add(0);
                        break;
                    }
                    case ContainerRepeatableElement.Applicant:
                    {
                        InstanceIterationIds.Clear();
                        InstanceIterationIds.Add(InstanceProperties.CustomerId);
                        break;
                    }
                }
            }
            
            RemoveExtraChildren();
            CreateMissingChildren();
            
            
            foreach (var childComponent in ChildrenComponents)
            {
                if (childComponent.Component != null)
                {
                    childComponent.Component.ConfigureComponent();
                    childComponent.Component.PropertiesUpdated += OnComponentPropertiesUpdated;
                }
            }
            base.ConfigureComponent();
        }

        private void RemoveExtraChildren()
        {
            // Non-repeating containers never drop children here; their single child set is kept.
            if (RepeatingElement != ContainerRepeatableElement.None)
            {
                List<uint> extraIterations = ChildrenComponents
                    .Select(x => x.InstanceId)
                    .Distinct()
                    .Where(id => !InstanceIterationIds.Contains(id))
                    .ToList();

                ChildrenComponents.RemoveAll(x => extraIterations.Contains(x.InstanceId));
            }
        }

        private void CreateMissingChildren()
        {
            // This branch is taken only while a non-repeating container is empty; once children
            // exist, the general path below finds id 0 already present and adds nothing.
            if (RepeatingElement == ContainerRepeatableElement.None && ChildrenComponents.Count == 0)
            {
                RepeatedComponents ??= new List<IWorkflowComponent>();
                foreach (var repeatedComponent in RepeatedComponents)
                {
                    var newRepeatedComponent = new ChildComponent
                    {
                        //For a non iterating container, the child instance id == 0
                        InstanceId = 0,
                        Component = repeatedComponent.Clone()
                    };
                    // When the container has instance properties, that same object is handed to
                    // every clone and its InstanceId is overwritten to 0.
                    var instanceProperties = InstanceProperties ?? new WorkflowInstanceProperties();
                    instanceProperties.InstanceId = 0;
                    if (newRepeatedComponent.Component != null)
                    {
                        newRepeatedComponent.Component.InstanceProperties = instanceProperties;
                        // Clones here are configured immediately and configured again in the loop
                        // in ConfigureComponent.
                        newRepeatedComponent.Component.ConfigureComponent();
                    }
                    
                    ChildrenComponents.Add(newRepeatedComponent);
                }
                return;
            }

            // For example, with ids [42] and existing children [7] under Applicant,
            // RemoveExtraChildren has already dropped 7, so 42 is missing and one clone per
            // template is added with InstanceId 42.
            var missingIterations = InstanceIterationIds.Where(id => !ChildrenComponents.Select(x => x.InstanceId).Contains(id)).ToList();

            RepeatedComponents ??= new List<IWorkflowComponent>();

            foreach (var instanceId in missingIterations)
            {
                foreach (var repeatedComponent in RepeatedComponents)
                {
                    var newRepeatedComponent = new ChildComponent
                    {
                        InstanceId = instanceId,
                        Component = repeatedComponent.Clone()
                    };
                    var instanceProperties = InstanceProperties ?? new WorkflowInstanceProperties();
                    // The shared instance properties object gets each iteration's id in turn, so
                    // after the loop it holds the last one.
                    instanceProperties.InstanceId = instanceId;
                    if (newRepeatedComponent.Component != null)
                    {
                        // Unlike the non-repeating branch, these clones are not configured here;
                        // the loop in ConfigureComponent configures them next.
                        newRepeatedComponent.Component.InstanceProperties = instanceProperties;
                    }
                    
                    ChildrenComponents.Add(newRepeatedComponent);
                }
            }
        }

        /// <summary>
        /// Forwards any child's property change as a change of the container itself.
        /// </summary>
        private void OnComponentPropertiesUpdated(object? sender, EventArgs args)
        {
            OnPropertiesUpdated();
        }
        #endregion Methods
    }
}
