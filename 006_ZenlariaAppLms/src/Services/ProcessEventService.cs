/*
 * Keeps the event Guids registered against each workflow id, in memory for each service instance.
 */
using System;
using System.Collections.Generic;

using Zenlaria.App.Components.Services;

namespace Zenlaria.App.Lms.Services
{
    public class ProcessEventService: IProcessEventService
    {
        private Dictionary<uint, List<Guid>> events = new Dictionary<uint, List<Guid>>();
        
        /// <summary>
        /// The first registration for an id creates its list, and later ones append in call order,
        /// keeping duplicates.
        /// </summary>
        public void RegisterWorkflowTask(uint workflowId, Guid eventGuid)
        {
            if (this.events.ContainsKey(workflowId))
            {
                this.events[workflowId].Add(eventGuid);
            }
            else
            {
                this.events.Add(workflowId, new List<Guid>{eventGuid});
            }
        }
    }
}
