/*
 * Index entry for a workflow step whose Status is not stored but computed by a supplied function
 * each time it is read. The item subscribes to its owner component's PropertiesUpdated in the
 * constructor and re-raises each update as StatusChanged, so an index view can refresh. Dispose
 * removes that subscription; until then the owner keeps a reference to the item.
 */
using System;
using System.Collections.Generic;
using Telerik.Blazor.Components;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components
{
    public class GenericWorkflowIndexItem : IDisposable, IWorkflowIndexItem
    {
        public GenericWorkflowIndexItem(List<MultiLingualValue> displayName, string anchorId, Func<WorkflowStepStatus?> statusProviderFunction, IWorkflowComponent owner, WorkflowIndexItem[] childItems)
        {
            DisplayName = displayName;
            AnchorId = anchorId;

            ChildItems = childItems;

            // Subscribes to the owner's event itself, so each properties update reaches this item.
            this.owner = owner;
            this.owner.PropertiesUpdated += OnPropertiesUpdated;
            this.statusProviderFunction = statusProviderFunction;
        }

        /// <summary>
        /// This overload does not set ChildItems, so it stays null for leaf entries.
        /// </summary>
        public GenericWorkflowIndexItem(List<MultiLingualValue> displayName, string anchorId, Func<WorkflowStepStatus?> statusProviderFunction, IWorkflowComponent owner)
        {
            DisplayName = displayName;
            AnchorId = anchorId;

            this.owner = owner;
            this.owner.PropertiesUpdated += OnPropertiesUpdated;
            this.statusProviderFunction = statusProviderFunction;
        }


        public event EventHandler StatusChanged;

        public List<MultiLingualValue> DisplayName { get; set; }

        public string AnchorId { get; set; }

        /// <summary>
        /// Each read calls the provider, so the value follows the step's current state without any
        /// caching.
        /// </summary>
        public WorkflowStepStatus? Status
        {
            get
            {
                return statusProviderFunction.Invoke();
            }
        }

        public IWorkflowIndexItem[] ChildItems { get; set; }

        #region IDisposable

        private Func<WorkflowStepStatus?> statusProviderFunction;
        private IWorkflowComponent owner;

        private bool disposedValue;

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes repeated Dispose calls no-ops, so the handler is removed only
            // once.
            if (!disposedValue)
            {
                

                if (owner != null)
                {
                    owner.PropertiesUpdated -= OnPropertiesUpdated;
                }
                
                disposedValue = true;
            }
        }

        private void OnPropertiesUpdated(object sender, EventArgs e)
        {
            System.Console.WriteLine("Delegated Workflow Index On Status Updated");

            // The null check avoids throwing when nobody listens. The original sender, the owner,
            // is passed on rather than this item.
            if (StatusChanged != null)
            {
                StatusChanged(sender, e);
            }
            
        }

        #endregion
    }
}
