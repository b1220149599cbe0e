/*
 * Chooses and prepares the IWorkflowTopic for a generic input step from its topic and data type.
 * Customer topics with a nonzero customer id get GenericCustomerTopic, and option item topics get
 * GenericOptionItemTopic; both load their list data through GetListInfo before being returned. Any
 * other topic gets a GenericTopic with no loading. Exceptions are written to the console rather
 * than rethrown.
 */
using System;
using System.Threading.Tasks;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Shared.Workflow.Models;

namespace Zenlaria.App.Components.Workflow.Components
{
    public class GenericInputDataStepFactory
    {
        private ICustomerService customerService;
        private ISystemService systemService;

        public GenericInputDataStepFactory(ICustomerService custService, ISystemService sysService)
        {
            customerService = custService;
            systemService = sysService;
        }

        public async Task<IWorkflowTopic?> GenericInputStepMapping(TopicList? topic, uint? dataType, uint? customField, uint customerId = 0)
        {
            IWorkflowTopic? genericStepComponent = null;

            try
            {
                // A missing topic or data type skips every branch, so null is returned.
                if (topic.HasValue && dataType.HasValue)
                {
                    // With the default customerId of 0, a Customer topic falls through to the
                    // plain GenericTopic branch and no customer list is loaded.
                    if (topic.Value == TopicList.Customer &&
                        customerId != 0)
                    {

                        // The component is assigned before GetListInfo runs. If loading throws,
                        // the catch block still returns this component; null comes back only when
                        // construction fails or the inputs are missing.
                        genericStepComponent = new GenericCustomerTopic(topic, dataType, customField, customerService, systemService);
                        await genericStepComponent.GetListInfo(customerId);


                    }
                    else if (topic.Value == TopicList.OptionItem)
                    {
                        genericStepComponent = new GenericOptionItemTopic(topic, dataType, systemService);
                        await genericStepComponent.GetListInfo(customerId);

                    }
                    else
                    {
                        System.Console.WriteLine("GenericInputStepMapping: other topic type found");

                        genericStepComponent = new GenericTopic(topic, dataType);

                    }
                }


            }


            catch (Exception e)
            {

                System.Console.WriteLine("Workflow: Failed when mapping to a component type" + e.Message);
            }


            return genericStepComponent;



        }




    }
}
