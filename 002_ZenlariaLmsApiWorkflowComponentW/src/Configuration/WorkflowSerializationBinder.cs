/*
 * Controls which type names Json.NET writes and accepts for workflow definitions. Catalogued
 * components and conditions, plus Workflow itself, travel under their short names through a static
 * index built from WorkflowConfiguration on first use. Other types fall back to the default
 * binder. When reading, a type resolved that way is accepted only if IsPermittedType allows it;
 * otherwise deserialization fails with a JsonSerializationException.
 */
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Serilog;
using Zenlaria.Shared.Workflow.Models;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Conditions;

namespace Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Configuration
{
    public class WorkflowSerializationBinder : DefaultSerializationBinder
    {
        /// <summary>
        /// The index is static and built once, when the binder type initializes. Its constructor
        /// runs both catalogue scans, so if either scan throws, the binder type fails to
        /// initialize.
        /// </summary>
        private static WorkflowSerializationBinderIndex index = new();

        /// <summary>
        /// IsPermittedType accepts types from these assemblies as they are. If two of the listed
        /// types share an assembly, the repeat does not affect Contains.
        /// </summary>
        private static readonly Assembly[] workflowAssemblies =
        {
            typeof(WorkflowComponent).Assembly,
            typeof(WorkflowCondition).Assembly,
            typeof(Workflow).Assembly,
            typeof(IWorkflowComponent).Assembly
        };


        public override void BindToName(Type serializedType, out string? assemblyName, out string? typeName)
        {
            typeName = index.GetTypeName(serializedType);

            if (typeName != null)
            {
                // A null assembly name means the JSON carries only the short name, for example
                // "AlwaysTrue", which BindToType maps back through the index.
                assemblyName = null;
                return;
            }

            base.BindToName(serializedType, out assemblyName, out typeName);
        }


        public override Type? BindToType(string? assemblyName, string typeName)
        {
            Type? type = index.GetType(typeName);

            if (type != null)
            {
                return type;
            }

            // Names missing from the index go through default resolution, which can load types
            // outside the catalogue. That is why the result is checked before it is returned, and
            // a null result also ends in the exception below.
            Type? resolved = base.BindToType(assemblyName, typeName);

            if (resolved != null && IsPermittedType(resolved))
            {
                return resolved;
            }

            throw new JsonSerializationException($"Type '{typeName}' is not permitted in workflow definitions.");
        }


        /// <summary>
        /// Applies a recursive allow-list. Arrays are judged by their element type, and a fixed set
        /// of value types and string pass, as does any enum from any assembly. Generic types pass
        /// only if their definition lives in List&lt;&gt;'s assembly or a workflow assembly and
        /// every argument passes; any other type must come from workflowAssemblies. For example,
        /// List&lt;Guid&gt; and Workflow[] pass.
        /// </summary>
        private static bool IsPermittedType(Type type)
        {
            if (type.IsArray)
            {
                return IsPermittedType(type.GetElementType()!);
            }

            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(Guid))
            {
                return true;
            }

            if (type.IsGenericType)
            {
                return (type.Assembly == typeof(List<>).Assembly || workflowAssemblies.Contains(type.Assembly))
                    && type.GetGenericArguments().All(IsPermittedType);
            }

            return workflowAssemblies.Contains(type.Assembly);
        }


        private class WorkflowSerializationBinderIndex
        {
            private readonly ILogger logger;
            private readonly Dictionary<Type, string> typeToString = new Dictionary<Type, string>();
            private readonly Dictionary<string, Type> stringToType = new Dictionary<string, Type>();


            public WorkflowSerializationBinderIndex()
            {
                logger = Log.Logger.ForContext<WorkflowSerializationBinderIndex>();

                // register all conditions
                Initialize(WorkflowConfiguration.GetConditions(), item => (item.SerializedTypeName, item.WorkflowCondition));

                // register all components
                Initialize(WorkflowConfiguration.GetComponentConfigurationInformation(), item => (item.SerializedTypeName, item.WorkflowComponent));

                // register the workflow object
                typeToString[typeof(Workflow)] = "Workflow";
                // These entries are written with the indexer after both scans, so they replace any
                // catalogue entry already using the name Workflow.
                stringToType["Workflow"] = typeof(Workflow);
            }


            public string? GetTypeName(Type type)
            {
                string? typeName = null;

                this.typeToString.TryGetValue(type, out typeName);

                return typeName;
            }


            public Type? GetType(string typeName)
            {
                Type? type = null;

                this.stringToType.TryGetValue(typeName, out type);

                return type;
            }


            /// <summary>
            /// Initializes all the types from a given collection of items.
            /// </summary>
            /// <typeparam name="TItemType"></typeparam>
            /// <param name="items">A collection of items to be added to the index.</param>
            /// <param name="detailsFn">A function that returns the properties from the items.</param>
            private void Initialize<TItemType>(IEnumerable<TItemType> items, Func<TItemType, (string SerializedTypeName, Type? ClrType)> detailsFn)
            {
                // Keeps the two dictionaries as inverse maps. An item with no CLR type is skipped,
                // and so is one whose type is already indexed.
                foreach (var item in items)
                {
                    (String serializedTypeName, Type? clrType) = detailsFn(item);

                    if (clrType == null)
                    {
                        this.logger.Warning("Item did not have a clr type - {@item}");
                        continue;
                    }

                    if (typeToString.ContainsKey(clrType))
                    {
                        this.logger.Warning("Cannot add item to the index because {clrType} was already added - {@item}", item);
                        continue;
                    }

                    // A name that is already used only triggers a warning and is still written.
                    // The name then resolves to the newer type, while both types serialize under
                    // that same name.
                    if (stringToType.ContainsKey(serializedTypeName))
                    {
                        this.logger.Warning("Cannot add item to the index because {serializedTypeName} was already added - {@item}", item);
                    }

                    this.typeToString[clrType] = serializedTypeName;
                    this.stringToType[serializedTypeName] = clrType;
                }
            }
        }
    }
}
