// Stand-in for vNext.BlazorComponents.FluentValidation: the FluentValidationValidator component, its
// validator factory and context. The validation work is done by the real FluentValidation package;
// this component runs the validator on the EditContext's model and reports its messages through a
// ValidationMessageStore (whole form on validation requests, one field on field changes).
using System.Collections;
using System.Collections.Concurrent;
using System.Reflection;
using FluentValidation;
using FluentValidation.Results;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.Extensions.DependencyInjection;

namespace vNext.BlazorComponents.FluentValidation
{
    /// <summary>Gives the validator for a model (or for the object owning a changed field).</summary>
    public interface IValidatorFactory
    {
        IValidator? CreateValidator(ValidatorFactoryContext context);
    }

    /// <summary>What a validator factory is asked for: the model, and the field when one changed.</summary>
    public class ValidatorFactoryContext
    {
        public ValidatorFactoryContext(Type validatorType, IServiceProvider serviceProvider, EditContext editContext, object model, FieldIdentifier fieldIdentifier = default)
        {
            ValidatorType = validatorType;
            ServiceProvider = serviceProvider;
            EditContext = editContext;
            Model = model;
            FieldIdentifier = fieldIdentifier;
        }

        public Type ValidatorType { get; }
        public IServiceProvider ServiceProvider { get; }
        public EditContext EditContext { get; }
        public object Model { get; }
        public FieldIdentifier FieldIdentifier { get; }
    }

    public class FluentValidationValidator : ComponentBase, IDisposable
    {
        /// <summary>Key of the validator in EditContext.Properties (read by EditContextExtensions).</summary>
        internal static readonly object PropertyKey = new();

        /// <summary>Key under which the form stand-in looks for an asynchronous validation (a Func&lt;Task&lt;bool&gt;&gt;).</summary>
        internal const string AsyncValidationKey = "ValidateAsync";

        private EditContext? attached;
        private ValidationMessageStore? store;
        private IValidator? found;
        private Type? foundFor;

        [CascadingParameter] public EditContext? CurrentEditContext { get; set; }
        [Inject] private IServiceProvider ServiceProvider { get; set; } = default!;
        [Parameter] public IValidator? Validator { get; set; }
        [Parameter] public IValidatorFactory? ValidatorFactory { get; set; }

        protected override void OnParametersSet()
        {
            if (CurrentEditContext == null)
            {
                throw new InvalidOperationException($"{nameof(FluentValidationValidator)} requires a cascading EditContext (place it inside an EditForm).");
            }
            if (!ReferenceEquals(attached, CurrentEditContext))
            {
                Detach();
                Attach(CurrentEditContext);
            }
        }

        private void Attach(EditContext editContext)
        {
            attached = editContext;
            found = null;
            store = new ValidationMessageStore(editContext);
            editContext.OnValidationRequested += OnValidationRequested;
            editContext.OnFieldChanged += OnFieldChanged;
            editContext.Properties[PropertyKey] = this;
            editContext.Properties[AsyncValidationKey] = (Func<Task<bool>>)(async () => (await ValidateModelAsync()).IsValid);
        }

        private void Detach()
        {
            if (attached == null)
            {
                return;
            }
            attached.OnValidationRequested -= OnValidationRequested;
            attached.OnFieldChanged -= OnFieldChanged;
            if (attached.Properties.TryGetValue(PropertyKey, out var registered) && ReferenceEquals(registered, this))
            {
                attached.Properties.Remove(PropertyKey);
                attached.Properties.Remove(AsyncValidationKey);
            }
            store?.Clear();
            attached.NotifyValidationStateChanged();
            attached = null;
            store = null;
        }

        /// <summary>The validator for the whole model, or for the object owning the given field.</summary>
        private IValidator? GetValidator(object model, FieldIdentifier field = default)
        {
            if (ValidatorFactory != null)
            {
                var validatorType = typeof(IValidator<>).MakeGenericType(model.GetType());
                return ValidatorFactory.CreateValidator(new ValidatorFactoryContext(validatorType, ServiceProvider, attached!, model, field));
            }
            if (Validator != null)
            {
                return Validator;
            }
            if (found == null || !ReferenceEquals(foundFor, model.GetType()))
            {
                foundFor = model.GetType();
                found = ServiceProvider.GetService(typeof(IValidator<>).MakeGenericType(foundFor)) as IValidator
                        ?? (FindValidatorType(foundFor) is { } type ? (IValidator)ActivatorUtilities.CreateInstance(ServiceProvider, type) : null);
            }
            return found;
        }

        private static readonly ConcurrentDictionary<Type, Type?> ValidatorTypes = new();

        /// <summary>
        /// The validator class for a model type, when no Validator is given: the one class in the loaded
        /// assemblies implementing IValidator&lt;model type&gt; (or, among several, the one named after the model).
        /// </summary>
        private static Type? FindValidatorType(Type modelType) => ValidatorTypes.GetOrAdd(modelType, key =>
        {
            var wanted = typeof(IValidator<>).MakeGenericType(key);
            var candidates = AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => !assembly.IsDynamic)
                .SelectMany(assembly =>
                {
                    try
                    {
                        return assembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        return ex.Types.Where(t => t != null).Cast<Type>().ToArray();
                    }
                })
                .Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters && wanted.IsAssignableFrom(t))
                .ToList();
            return candidates.Count == 1 ? candidates[0] : candidates.FirstOrDefault(t => t.Name == key.Name + "Validator");
        });

        /// <summary>
        /// Validates synchronously; a validator with asynchronous rules that do not finish at once
        /// answers null (blocking on them would deadlock the renderer's thread, and the browser
        /// cannot block at all) and reports its messages when they finish.
        /// </summary>
        private ValidationResult? Run(IValidator validator, object model)
        {
            var context = new ValidationContext<object>(model);
            try
            {
                return validator.Validate(context);
            }
            catch (AsyncValidatorInvokedSynchronouslyException)
            {
                var pending = validator.ValidateAsync(new ValidationContext<object>(model));
                if (pending.IsCompleted)
                {
                    return pending.GetAwaiter().GetResult();
                }
                _ = ReportWhenDone(model, pending);
                return null;
            }
        }

        private async Task ReportWhenDone(object model, Task<ValidationResult> pending) => Report(model, await pending);

        private void OnValidationRequested(object? sender, ValidationRequestedEventArgs e)
        {
            if (attached?.Model is not { } model || GetValidator(model) is not { } validator || Run(validator, model) is not { } result)
            {
                return;
            }
            Report(model, result);
        }

        /// <summary>Validates the whole model asynchronously and reports its messages.</summary>
        internal async Task<ValidationResult> ValidateModelAsync()
        {
            if (attached?.Model is not { } model || GetValidator(model) is not { } validator)
            {
                return new ValidationResult();
            }
            var result = await validator.ValidateAsync(new ValidationContext<object>(model));
            Report(model, result);
            return result;
        }

        private void Report(object model, ValidationResult result)
        {
            if (store == null || attached == null)
            {
                return;
            }
            store.Clear();
            foreach (var error in result.Errors)
            {
                store.Add(ToFieldIdentifier(model, error.PropertyName), error.ErrorMessage);
            }
            attached.NotifyValidationStateChanged();
        }

        private void OnFieldChanged(object? sender, FieldChangedEventArgs e) => _ = ValidateFieldAsync(e.FieldIdentifier);

        /// <summary>Validates the model owning the field and reports the messages of that one field.</summary>
        private async Task ValidateFieldAsync(FieldIdentifier field)
        {
            if (attached?.Model is not { } root)
            {
                return;
            }
            var model = ValidatorFactory != null && field.Model != null ? field.Model : root;
            if (GetValidator(model, ValidatorFactory != null ? field : default) is not { } validator)
            {
                return;
            }
            var result = await validator.ValidateAsync(new ValidationContext<object>(model));
            if (store == null || attached == null)
            {
                return;
            }
            store.Clear(field);
            foreach (var error in result.Errors)
            {
                if (ToFieldIdentifier(model, error.PropertyName).Equals(field))
                {
                    store.Add(field, error.ErrorMessage);
                }
            }
            attached.NotifyValidationStateChanged();
        }

        /// <summary>Maps a property path such as "Address.City" or "Items[0].Name" to the object owning the last member.</summary>
        internal static FieldIdentifier ToFieldIdentifier(object model, string propertyPath)
        {
            if (string.IsNullOrEmpty(propertyPath))
            {
                return new FieldIdentifier(model, string.Empty);
            }
            var owner = model;
            var parts = propertyPath.Split('.');
            for (var i = 0; i < parts.Length - 1; i++)
            {
                var next = Step(owner, parts[i]);
                if (next == null)
                {
                    return new FieldIdentifier(model, propertyPath);
                }
                owner = next;
            }
            var last = parts[^1];
            var bracket = last.IndexOf('[');
            if (bracket > 0)
            {
                var collection = Step(owner, last[..bracket]);
                return collection == null ? new FieldIdentifier(owner, last) : new FieldIdentifier(collection, last[bracket..].Trim('[', ']'));
            }
            return new FieldIdentifier(owner, last);
        }

        private static object? Step(object owner, string part)
        {
            var bracket = part.IndexOf('[');
            var name = bracket >= 0 ? part[..bracket] : part;
            var value = owner.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance)?.GetValue(owner);
            while (value != null && bracket >= 0)
            {
                var close = part.IndexOf(']', bracket);
                var key = part[(bracket + 1)..close];
                value = value switch
                {
                    IList list when int.TryParse(key, out var index) && index >= 0 && index < list.Count => list[index],
                    IDictionary dictionary => dictionary.Contains(key) ? dictionary[key] : null,
                    IEnumerable sequence when int.TryParse(key, out var index) => sequence.Cast<object>().ElementAtOrDefault(index),
                    _ => null,
                };
                bracket = part.IndexOf('[', close);
            }
            return value;
        }

        public void Dispose() => Detach();
    }
}

namespace Microsoft.AspNetCore.Components.Forms
{
    using global::FluentValidation.Results;
    using vNext.BlazorComponents.FluentValidation;

    /// <summary>Runs the form's FluentValidationValidator asynchronously.</summary>
    public static class EditContextExtensions
    {
        public static async Task<bool> ValidateAsync(this EditContext editContext)
            => (await editContext.GetValidationResultAsync()).IsValid;

        public static async Task<ValidationResult> GetValidationResultAsync(this EditContext editContext)
        {
            if (editContext.Properties.TryGetValue(FluentValidationValidator.PropertyKey, out var registered) && registered is FluentValidationValidator validator)
            {
                return await validator.ValidateModelAsync();
            }
            editContext.Validate();
            return new ValidationResult(editContext.GetValidationMessages().Select(message => new ValidationFailure(string.Empty, message)));
        }
    }
}
