/*
 * Declares the state of the workflow definition editor component and has no methods. It holds the
 * component tree and assignment slots, CSS media queries for screen breakpoints, panel visibility
 * flags, configuration and language data, and two definition objects. Every collection, list and
 * string starts empty rather than null, so the component can be drawn before any data is loaded.
 */
using Flurl;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Telerik.SvgIcons;
using TimeZoneConverter;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Shared.Api.Models;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.System.CustomFields;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration;
using System.Text.Json.Serialization;

namespace Zenlaria.App.Components.WorkflowDefinitions
{
    public partial class WorkflowDefinition : ComponentBase
    {
        /// <summary>
        /// The explicit values 0 to 2 give each tab a fixed number, so values stored or compared as
        /// numbers keep matching if the members are reordered.
        /// </summary>
        private enum ConfigurationTabs
        {
            ComponentConfiguration = 0,
            ControllerConfiguration = 1,
            SlotConfiguration = 2,
        }

        // Public Properties
        public string SelectedLanguage { get; set; } = CultureInfo.CurrentCulture.Name;

        /// <summary>
        /// ObservableCollection raises a change notification on each add, remove or replace. Both
        /// collections start empty, never null.
        /// </summary>
        public ObservableCollection<IWorkflowComponent> Components { get; set; } = new ObservableCollection<IWorkflowComponent>();
        public ObservableCollection<DefinitionAssignmentSlot> AssignmentSlots { get; set; } = new ObservableCollection<DefinitionAssignmentSlot>();





        // Private Properties
        private string WorkflowDefintionHeadertext { get; set; } = string.Empty;
        /// <summary>
        /// These ranges are adjacent and do not overlap: 1400 and up, 1200–1399, 992–1199, 768–991,
        /// 576–767, and 575 or less. A viewport 1000 pixels wide therefore matches only
        /// LMediaQuery.
        /// </summary>
        private string XXLMediaQuery { get; set; } = "(min-width: 1400px)";
        private string XLMediaQuery { get; set; } = "(min-width: 1200px) and (max-width: 1399px)";
        private string LMediaQuery { get; set; } = "(min-width: 992px) and (max-width: 1199px)";
        private string MDMediaQuery { get; set; } = "(min-width: 768px) and (max-width: 991px)";
        private string SMMediaQuery { get; set; } = "(min-width: 576px) and (max-width: 767px)";
        private string XSMediaQuery { get; set; } = "(max-width: 575px)";

        /// <summary>
        /// All of these flags start true, so every section is expanded when the editor first opens.
        /// </summary>
        private bool editingVisible = true;
        private bool basicPropertiesVisible = true;
        private bool componentsPropertiesVisible = true;
        private bool conditionsVisible = true;
        private bool inclusionConditionsVisible = true;
        private bool enabledConditionsVisible = true;
        private bool collapsablePropertiesVisible = true;

        /// <summary>
        /// Starts empty, so a lookup finds no key until an entry is added. Values may be null.
        /// </summary>
        private Dictionary<string, object?> controllerConfigruationComponentTypeParams = new Dictionary<string, object?>();
        TelerikTreeList<IWorkflowComponent> TreeListRef { get; set; } = new TelerikTreeList<IWorkflowComponent>();

        /// <summary>
        /// ConfigurableProperies is set to an empty list, so looping over it before any
        /// configuration loads runs zero times.
        /// </summary>
        private ComponentConfigurationInformation ComponentConfiguration { get; set; } = new ComponentConfigurationInformation { ConfigurableProperies = new List<ConfigurableProperty>() };

        private List<string> AvailableDetails { get; set; } = new List<string>();
        private List<string> SelectedDetails { get; set; } = new List<string>();

        private Dictionary<string, string> Languages { get; set; } = new Dictionary<string, string>();


        /// <summary>
        /// definition and newDefinition are separate instances with the same starting background
        /// colour. Changing one does not change the other.
        /// </summary>
        private Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition definition = new()
        {            
            BackgroundColor = "rgb(255, 220, 220)"                           
        };

        private Zenlaria.App.Components.WorkflowDefinition.Models.WorkflowDefinition newDefinition = new()
        {
            BackgroundColor = "rgb(255, 220, 220)"
        };

        /// <summary>
        /// Both lists start empty, so any selector bound to them shows no choices until they are
        /// filled.
        /// </summary>
        private List<SelectableComponentInformation> SelectableComponentInformations { get; set; } = new List<SelectableComponentInformation>();
        private List<SelectableComponentInformation> SelectableHeaderComponentInformations { get; set; } = new List<SelectableComponentInformation>();


        private string EditingComponentClass { get; set; } = string.Empty;

        /// <summary>
        /// Starts true, so the component being edited is enabled unless this is set to false.
        /// </summary>
        private bool EditingComponentEnabled { get; set; } = true;        
        private string languageEditingClass = string.Empty;
        private ExtDocTypeResponseModel documentTypes = new ExtDocTypeResponseModel();
        /// <summary>
        /// An empty array, so code that iterates or joins these classes gets nothing rather than a
        /// null reference.
        /// </summary>
        private string[] optionClasses = Array.Empty<string>();
        private List<CustomFieldModel> customfields = new List<CustomFieldModel>();


        private List<ListDataInfo> selectedListItems = new List<ListDataInfo>();
        private List<ListDataInfo> sourceData = new List<ListDataInfo>();
        /// <summary>
        /// Materialized once with ToList so the icon picker does not re-run the enum reflection on
        /// every render; it holds every ZenlariaIcon value in declaration order.
        /// </summary>
        private IEnumerable<ZenlariaIconClass.ZenlariaIcon> fontIcons = Enum
            .GetValues(typeof(ZenlariaIconClass.ZenlariaIcon))
            .Cast<ZenlariaIconClass.ZenlariaIcon>()
            .ToList();
    }
}
