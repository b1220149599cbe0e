/*
 * Defines a configurable workflow header that shows a customer's vehicle or property information.
 * The chosen fields are stored as header detail items and are read back in two ways: as display
 * names, or as a map from display name to the numeric value of each VehiclePropertyHeaderList
 * item. When asked for data, it requests collateral information for the instance's company and
 * customer and stores the reply in CollateralInfoList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Workflow;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Shared.Workflow.Models.DataProviders;
using Zenlaria.Lms.Api.Loan.Enumeration;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow
{
    [Serializable]
    [WorkflowConfiguration(
        componentTitle: "Customer Vehicle/Property Header",
        componentDescription: "A header showing customer vehicle/property information."
        )]
    public class VehiclePropertyHeader : WorkflowComponent, IWorkflowHeaderV2, Zenlaria.Abstractions.IRequestData
    {
        /// <summary>
        /// The selected fields to display
        /// </summary>
        [ConfigurableProperty(
            "workflow_definition_defails_description_header",
            ConfigurablePropertyDisplayType.DropDownList,
            typeof(VehiclePropertyHeaderList))]
        public List<IHeaderDetailItem> DetailSelections { get; set; } = new List<IHeaderDetailItem>();

        public Dictionary<string, int> DisplayDetails
        {
            get
            {
                // Only VehiclePropertyHeaderList enum items are kept, so other item types are left
                // out of the map. A null selection list gives an empty map. Two items with the
                // same display name make ToDictionary throw.
                return (this.DetailSelections?.OfType<EnumHeaderDetailItem<VehiclePropertyHeaderList>>())?.ToDictionary(x => x.DisplayName, x => (int)x.Value) ?? new Dictionary<string, int>();
            }
            set
            {
                // Rebuilds the selections from the dictionary values only; the keys are not used.
                this.DetailSelections = value.Select(x => EnumHeaderDetailItem.CreateItem(typeof(VehiclePropertyHeaderList), x.Value)).ToList();
            }
        }

        public List<string> GetDisplaySelections()
        {
            return this.DetailSelections.Select(d => d.DisplayName).ToList();
        }

        public List<VehiclePropertyHeaderInfoList> CollateralInfoList { get; set; } = new List<VehiclePropertyHeaderInfoList>();

        public void Request(Zenlaria.Abstractions.IRequestBuilder requestBuilder)
        {
            // With no customer id, no request is registered and CollateralInfoList keeps its
            // earlier contents.
            if (InstanceProperties?.CustomerId == null)
            {
                return;
            }

            // Retrieve Vehicle / Property Information for current customer
            requestBuilder.Request<VehiclePropertyHdrArgs>(new VehiclePropertyHdrArgs()
                {
                    CompanyId = InstanceProperties.CompanyId,
                    CustomerId = InstanceProperties.CustomerId
                })
                .Receive<VehiclePropertyHeaderInfo>(response =>
                {
                    // A null response also leaves the list unchanged; otherwise the list is
                    // replaced by a copy of the reply.
                    if (response != null)
                    {
                        CollateralInfoList = response.VehiclePropertyHeaderList.ToList();
                    }
                });
        }
    }
}
