/*
 * Connects non-generic IActionData values to generic IAction<T> handlers. Invoke closes the
 * private generic InvokeInternal over the data's runtime type by reflection and caches that method
 * per type in a static dictionary shared by all instances. It then calls the method on this
 * instance. InvokeInternal resolves IAction<T> from the service provider and returns the task from
 * the handler.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Zenlaria.Shared.Api.Models.Actions;

namespace Zenlaria.App.Components.Actions;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
public class ActionInvoker
{
    private readonly IServiceProvider serviceProvider;

    public ActionInvoker(IServiceProvider serviceProvider)
    {
        this.serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
    }

    /// <summary>
    /// Keeps every member of ActionInvoker from being trimmed, including InvokeInternal, which is
    /// found only by name through reflection.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.All, typeof(ActionInvoker))]
    public Task Invoke(ActionHostContext context, IActionData? data)
    {
        var method = GetInvokeMethod(data);

        if (method is null)
            throw new Exception("Failed to get generic invoke method");

        // InvokeInternal returns a Task, so the first branch is the normal path.
        if (method.Invoke(this, [context, data]) is Task invokeTask)
            return invokeTask;

        return Task.CompletedTask;
    }

    private static MethodInfo? GetInvokeMethod(IActionData? data)
    {
        var flags = BindingFlags.Public | BindingFlags.NonPublic
            | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        var dataType = data.GetType();

        // This is a fast lookup without the lock. On a miss, the lock plus the second check lets
        // only one thread build and store the method for a type.
        if (methodCache.ContainsKey(dataType))
            return methodCache[dataType]!;

        lock(cacheLock)
        {
            if (methodCache.ContainsKey(dataType))
                return methodCache[dataType]!;

            // For example, OpenCustomer data yields InvokeInternal<OpenCustomer>. That method
            // resolves IAction<OpenCustomer>, which ActionsRegister maps to OpenCustomerAction.
            var method = typeof(ActionInvoker).GetMethods(flags)
                .Where(m => m.Name == nameof(InvokeInternal))?
                .FirstOrDefault()?
                .MakeGenericMethod([data.GetType()]);

            // A null result is cached as well, so a failed lookup is not retried for that type.
            methodCache[dataType] = method;

            return method;
        }
    }

    private Task InvokeInternal<TActionData>(ActionHostContext context, TActionData data)
        where TActionData : IActionData
    {
        System.Console.WriteLine("InvokeInternal!");

        var action = serviceProvider.GetService<IAction<TActionData>>();

        // A data type with no registered IAction<T> throws here, and the exception surfaces
        // through the returned call.
        if (action is null)
            throw new Exception($"Action for data {typeof(TActionData).Name} is not found.");

        return action.Invoke(context, data);
    }

    private static object cacheLock = new object();
    /// <summary>
    /// Keyed by the runtime data type and static, this cache outlives the scoped ActionInvoker
    /// instances.
    /// </summary>
    private static Dictionary<Type, MethodInfo?> methodCache = new Dictionary<Type, MethodInfo?>();
}
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
