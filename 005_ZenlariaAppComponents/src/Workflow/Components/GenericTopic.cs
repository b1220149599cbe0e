/*
 * Plain IWorkflowTopic for topics without their own list source. It derives CompType from the
 * topic and data type, and its list data stays empty.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components
{
    public class GenericTopic : ComponentBase, IWorkflowTopic
    {
        public List<ListInfo> ListData { get; set; } = new List<ListInfo>();

        public GenericTopic(TopicList? topicId, uint? dataType)
        {
            // Text is the default kept for every topic other than Workflow.
            CompType = ComponentType.Text;
            TopicId = topicId;

            DataType = dataType;

            // Example: a Workflow topic with data type 1 becomes List and with 3 becomes NoteList,
            // while 2 or null stays Text.
            if(topicId == TopicList.Workflow)
            {
                if(dataType == 1u)
                {
                    CompType = ComponentType.List;
                } else if(dataType == 3u)
                {
                    CompType = ComponentType.NoteList;
                }
            }
            
            
        }


        public TopicList? TopicId { get; set; }

        public uint? DataType { get; set; }
        public ComponentType CompType { get; set; }
        public GenericDataInputValidation Validation { get; set; }

        public bool Validate {get; set;}

        /// <summary>
        /// Finishes without loading anything, so ListData remains the empty list from its
        /// initializer.
        /// </summary>
        public async Task GetListInfo(uint customerId)
        {

        }
    }
}
