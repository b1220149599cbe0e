/*
 * Reflection helpers over the executing assembly. They list every non-interface type that
 * implements IPublishProperties, abstract classes included, and look up a type by its full name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components
{
    public class ComponentAssemblyUtilities
    {
        public static List<Type> GetClassesWithIPublishProperties()
        {
            return Assembly.GetExecutingAssembly().GetTypes()
                .Where(type => typeof(IPublishProperties).IsAssignableFrom(type) && !type.IsInterface).ToList();
        }

        public static Type? GetClassByName(string name)
        {
            // Returns null when no type with this namespace-qualified name exists in the assembly.
            return Assembly.GetExecutingAssembly().GetType(name);
        }
    }
}
