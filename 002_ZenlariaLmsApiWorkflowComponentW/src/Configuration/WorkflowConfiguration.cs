/*
 * Builds a catalogue of workflow components and conditions by reflection and keeps each list in a
 * static cache after the first call. Each scan takes the concrete subclasses of one base class
 * from that base class's assembly and keeps only those marked with WorkflowConfigurationAttribute.
 * It then turns their writable properties that carry the configuration attributes into
 * ConfigurableProperty and PublishedProperty entries. Later calls, including the two lookup
 * helpers at the end, return the same list instances, so a change a caller makes to a list is seen
 * by every later caller.
 */
using System.Reflection;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration
{
    public static class WorkflowConfiguration
    {
        /// <summary>
        /// Each cache stays null until its method fills it, and nothing in this class clears it, so
        /// types and attributes are read only once.
        /// </summary>
        private static List<ComponentConfigurationInformation>? componentCache = null;
        private static List<ConditionConfigurationInformation>? conditionCache = null;

        /// <summary>
        /// Returns one entry for each concrete WorkflowComponent subclass that carries
        /// WorkflowConfigurationAttribute. A subclass without that attribute is left out of the
        /// catalogue entirely.
        /// </summary>
        public static List<ComponentConfigurationInformation> GetComponentConfigurationInformation()
        {
            if (componentCache != null)
            {
                return componentCache;
            }

            // cache was not populated. Now we need to fill it.
            List<ComponentConfigurationInformation> compCache = new List<ComponentConfigurationInformation>();

            // Retrieve the WorkflowComponent assembly from the component base class.
            Assembly? workflowConditionAssembly = Assembly.GetAssembly(typeof(WorkflowComponent));

            if (workflowConditionAssembly == null)
            {
                throw new InvalidOperationException("Could not find assembly with Workflow Condition class.");
            }

            // Only the assembly that declares WorkflowComponent is scanned, so subclasses defined
            // in other assemblies are never found.
            IEnumerable<Type> conditions = workflowConditionAssembly.GetTypes().Where(delegate (Type myType)
            {
                // IsSubclassOf is true for derived classes at any depth but false for
                // WorkflowComponent itself. Abstract intermediate classes are dropped here.
                return myType.IsClass && !myType.IsAbstract && myType.IsSubclassOf(typeof(WorkflowComponent));
            });


            foreach (Type type in conditions)
            {
                // The attribute is declared Inherited and this overload searches ancestors. As a
                // result, a subclass of a configured component is also listed, showing the base
                // class's title unless it declares its own attribute.
                WorkflowConfigurationAttribute? attribute = (WorkflowConfigurationAttribute?)Attribute.GetCustomAttribute(type, typeof(WorkflowConfigurationAttribute));

                if (attribute != null)
                {
                    ComponentConfigurationInformation info = new ComponentConfigurationInformation()
                    {
                        WorkflowComponent = type,
                        IsHidden = attribute.IsHidden
                    };

                    // determine type
                    Type[] interfaceTypes = type.GetInterfaces();

                    // The Container check goes by simple type name and wins over every interface
                    // test. The remaining tests run in order, so a type implementing both
                    // IWorkflowStep and IWorkflowHeader is classed as Step. If nothing matches,
                    // WorkflowComponentType stays null.
                    if (type.Name.Equals("Container"))
                    {
                        info.WorkflowComponentType = WorkflowComponentType.Container;
                    }
                    else if (interfaceTypes.Contains(typeof(IWorkflowStep)))
                    {
                        info.WorkflowComponentType = WorkflowComponentType.Step;
                    }
                    else if (interfaceTypes.Contains(typeof(IWorkflowInformationBlock)))
                    {
                        info.WorkflowComponentType = WorkflowComponentType.InformationBlock;
                    }
                    else if (interfaceTypes.Contains(typeof(IWorkflowHeader)))
                    {
                        info.WorkflowComponentType = WorkflowComponentType.Header;
                    }
                    else if (interfaceTypes.Contains(typeof(IWorkflowController)))
                    {
                        // Only controllers get ProvidedDetails. WorkflowDetailsAttribute allows
                        // multiple uses, so a controller marked with it twice yields one string
                        // for each use.
                        info.WorkflowComponentType = WorkflowComponentType.Controller;
                        // if it is a controller, go and scrape the attributestuff..
                        WorkflowDetailsAttribute[] workflowDetails = 
                                (WorkflowDetailsAttribute[])Attribute.GetCustomAttributes(
                                        type, typeof(WorkflowDetailsAttribute));

                        info.ProvidedDetails = new List<string>();
                        foreach (WorkflowDetailsAttribute provides in workflowDetails)
                        {
                            info.ProvidedDetails.Add(provides.WorkflowDetail);
                        }
                    }

                    info.ComponentTitle = attribute.ComponentTitle;
                    info.ComponentDescription = attribute.ComponentDescription;
                    // SerializedTypeName is the short type name with no namespace.
                    // WorkflowSerializationBinder uses it as the JSON type name, so two components
                    // with the same class name in different namespaces collide there.
                    info.SerializedTypeName = type.Name;

                    // GetProperties returns public properties, including inherited ones. A
                    // property with no set accessor is ignored even if it carries a configuration
                    // attribute.
                    IEnumerable<PropertyInfo> writableProperties = type.GetProperties().Where(delegate (PropertyInfo prop) { return prop.CanWrite; });

                    if (info.ConfigurableProperies == null)
                    {
                        info.ConfigurableProperies = new List<ConfigurableProperty>();
                    }

                    foreach (PropertyInfo propInfo in writableProperties)
                    {
                        // look for the attribute info.
                        ConfigurablePropertyAttribute? propAttr = propInfo.GetCustomAttribute<ConfigurablePropertyAttribute>();
                    
                        if (propAttr != null)
                        {
                            // Found the attribute, its a configurable property.
                            ConfigurableProperty configProp = new ConfigurableProperty()
                            {
                                PropertyText = propAttr.PropertyTitle,
                                PropertyName = propInfo.Name,
                                PropertyInfo = propInfo,
                                DisplayType = propAttr.DisplayType,
                                CustomFieldCategory = propAttr.CustomFieldCategory,
                                ListEnumType = propAttr.ListEnumType,
                                TableName = propAttr?.TableName ?? string.Empty,
                                HasSubject = propAttr?.HasSubject ?? false,
                            };
                    
                            // OverridePropertyType lets the attribute declare a value type other
                            // than the property's own. Without it, ValueType is the declared type;
                            // for example, an int property gets int.
                            if (propAttr?.OverridePropertyType != null)
                            {
                                configProp.ValueType = propAttr.OverridePropertyType;
                            }
                            else
                            {
                                configProp.ValueType = propInfo.PropertyType;
                            }
                    
                            configProp.PropertyInfo = propInfo;
                    
                            info.ConfigurableProperies.Add(configProp);
                        }
                    
                        // Published properties are gathered only for components implementing
                        // IPublishProperties, and separately from configurable ones, so a single
                        // property can be both. The recorded type is always the declared property
                        // type, and OverridePropertyType has no effect here.
                        if (interfaceTypes.Contains(typeof(IPublishProperties)))
                        {
                            // specialized conditions.
                            PublishedPropertyAttribute? pubPropAttr = propInfo.GetCustomAttribute<PublishedPropertyAttribute>();
                    
                            if (pubPropAttr != null)
                            {
                                info.PublishedProperties.Add(new PublishedProperty(
                                    pubPropAttr.PropertyNameToken,
                                    pubPropAttr.PropertyKey,
                                    propInfo.PropertyType,
                                    pubPropAttr.PossibleOperators,
                                    pubPropAttr.PropertyInputType,
                                    propInfo));
                            }
                        }
                    }
                    
                    compCache.Add(info);
                }
            }
            
            // The cache is assigned only after the whole scan finishes, so an exception during the
            // scan leaves it null and the next call scans again.
            componentCache = compCache;
            
            return compCache;
        }


        /// <summary>
        /// Performs the same scan as for components, but over WorkflowCondition subclasses.
        /// Conditions get no component type, hidden flag or published properties. Their titles come
        /// from the same WorkflowConfigurationAttribute, as AlwaysTrue and AlwaysFalse show.
        /// </summary>
        public static List<ConditionConfigurationInformation> GetConditions()
        {
            if (conditionCache != null)
            {
                return conditionCache;
            }

            // cache was not populated. Now we need to fill it.
            List<ConditionConfigurationInformation> condCache = new List<ConditionConfigurationInformation>();

            // Retrieve the WorkflowCondition assembly from the condition base class.
            Assembly? workflowConditionAssembly = Assembly.GetAssembly(typeof(WorkflowCondition));

            if (workflowConditionAssembly == null)
            {
                throw new InvalidOperationException("Cound not find assembly with Workflow Condition class.");
            }

            IEnumerable<Type> conditions = workflowConditionAssembly.GetTypes().Where(delegate (Type myType)
            {
                return myType.IsClass && !myType.IsAbstract && myType.IsSubclassOf(typeof(WorkflowCondition));
            });


            foreach (Type type in conditions)
            {
                WorkflowConfigurationAttribute? attribute = (WorkflowConfigurationAttribute?)Attribute.GetCustomAttribute(type, typeof(WorkflowConfigurationAttribute));

                if (attribute != null)
                {
                    ConditionConfigurationInformation info = new ConditionConfigurationInformation()
                    {
                        WorkflowCondition = type,
                        SerializedTypeName = type.Name
                    };

                    info.ConditionTitle = attribute.ComponentTitle;
                    info.ConditionDescription = attribute.ComponentDescription;

                    IEnumerable<PropertyInfo> writableProperties = 
                        type.GetProperties()
                            .Where(delegate (PropertyInfo prop) { return prop.CanWrite; });

                    if (info.ConfigurableProperies == null)
                    {
                        info.ConfigurableProperies = new List<ConfigurableProperty>();
                    }

                    foreach (PropertyInfo propInfo in writableProperties)
                    {
                        // look for the attribute info.
                        ConfigurablePropertyAttribute? propAttr 
                                = propInfo.GetCustomAttribute<ConfigurablePropertyAttribute>();

                        if (propAttr != null)
                        {
                            // Found the attribute, its a configurable property.
                            ConfigurableProperty configProp = new ConfigurableProperty()
                            {
                                PropertyName = propInfo.Name,
                                PropertyText = propAttr.PropertyTitle,
                                PropertyInfo = propInfo,
                                DisplayType = propAttr.DisplayType,
                                HasSubject = propAttr?.HasSubject ?? false,
                            };

                            if (propAttr?.OverridePropertyType != null)
                            {
                                configProp.ValueType = propAttr.OverridePropertyType;
                            }
                            else
                            {
                                configProp.ValueType = propInfo.PropertyType;
                            }

                            configProp.PropertyInfo = propInfo;

                            info.ConfigurableProperies.Add(configProp);
                        }
                    }

                    // This second pass must run after the first. OperatorForAttribute on one
                    // property names another property, and that target's ConfigurableProperty has
                    // to exist before the operators can be attached. For example, a property Op
                    // marked OperatorFor("Amount", flags) sets Amount's OperatorPropertyInfo to Op
                    // and its ConditionOperators to flags. If Amount lacks
                    // ConfigurablePropertyAttribute or a setter, the attribute is silently
                    // ignored.
                    foreach (PropertyInfo propInfo in writableProperties)
                    {
                        OperatorForAttribute? opFnAttr = (OperatorForAttribute?)Attribute.GetCustomAttribute(propInfo, typeof(OperatorForAttribute));

                        if (opFnAttr != null)
                        {
                            // The match is by exact, case-sensitive property name, and the first
                            // match is taken.
                            ConfigurableProperty? foundProp = info.ConfigurableProperies
                                    .Where(x => x.PropertyInfo?.Name == opFnAttr.PropertyName).FirstOrDefault();

                            if (foundProp != null)
                            {
                                foundProp.OperatorPropertyInfo = propInfo;
                                foundProp.ConditionOperators = opFnAttr.PossibleOperators;
                            }
                        }
                    }

                    condCache.Add(info);
                }
            }

            // As with components, the cache is set only after a complete scan.
            conditionCache = condCache;
            
            return condCache;
        }


        /// <summary>
        /// Retrieves the display name of the workflow component.
        /// </summary>
        /// <param name="source">The source of the component.</param>
        /// <returns>The title.</returns>
        public static string GetDisplayName(this IWorkflowComponent source)
        {
            // Looks up the exact runtime type in the cached catalogue, which triggers the full
            // component scan on first use. A type not in the catalogue falls back to its short CLR
            // type name.
            ComponentConfigurationInformation? info = WorkflowConfiguration.GetComponentConfigurationInformation()
                    .Where(x => x.WorkflowComponent == source.GetType()).FirstOrDefault();

            if (info != null)
            {
                return info.ComponentTitle;
            }

            // reflect the name out of the entity?
            return source.GetType().Name;
        }


        /// <summary>
        /// Retrieves the workflow component title for filtering.
        /// </summary>
        /// <typeparam name="T">The type of component.</typeparam>
        /// <returns>The title.</returns>
        public static string GetControllerFilterText<T>() where T : IWorkflowController
        {
            // Does the same lookup keyed on T instead of an instance. When T is not catalogued, it
            // returns the literal "Undefined".
            ComponentConfigurationInformation? info = GetComponentConfigurationInformation()
                    .Where(x => x.WorkflowComponent == typeof(T)).FirstOrDefault();

            if (info != null)
            {
                return info.ComponentTitle;
            }

            return "Undefined";
        }
    }
}
