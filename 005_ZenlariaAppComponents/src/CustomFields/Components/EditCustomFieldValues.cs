/*
 * Renders an editable form for a record's custom field values, picking a Telerik input for each
 * field's type and keeping the parent's bound list in step with edits. On initialization it uses
 * the list the parent passed, or, if that list is empty, loads the record's fields from the system
 * provider using the store's zone, division, region and district. It then sends the list to the
 * parent, fetches the options for dropdown and list fields, and sets a flag so the form replaces
 * the loader. Each input writes straight into its field model, and OnChange then validates every
 * field and sends the whole list back through ValuesChanged. Multi-select changes first reconcile
 * the field's MultiItems with the new selection and then take the same OnChange path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Messaging;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.System.CustomFields;

namespace Zenlaria.App.Components.CustomFields.Components
{
    /// <summary>
    /// The render tree is built by hand, and each field type uses its own range of sequence
    /// numbers, so the diff stays stable when a field's type differs between renders.
    /// </summary>
    public class EditCustomFieldValues : ComponentBase
    {
        /// <summary>
        /// Keyed by FieldId and filled only in InitValues; GetDropDownOptions reads it when the
        /// Dropdown and List inputs render.
        /// </summary>
        Dictionary<uint, List<CustomFieldDefinedValueModel>> definedValues = new Dictionary<uint, List<CustomFieldDefinedValueModel>>();
        /// <summary>
        /// Stays false until InitValues has finished, and while it is false BuildRenderTree shows
        /// the loader instead of the form.
        /// </summary>
        private bool display = false;

        [Parameter]
        public uint StoreId { get; set; } = 0;

        [Parameter]
        public uint RecordId { get; set; } = 0;

        [Parameter]
        public CustomFieldCategory Category { get; set; }

        /// <summary>
        /// Inputs change the items in this list in place; if the list is empty at initialization it
        /// is replaced by the loaded one.
        /// </summary>
        [Parameter]
        public List<CustomFieldValueDataModel> Values { get; set; } = new List<CustomFieldValueDataModel>();

        [Parameter]
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Invoked with the same list object after loading and after every change, so the parent
        /// always receives the current field models.
        /// </summary>
        [Parameter]
        public EventCallback<List<CustomFieldValueDataModel>> ValuesChanged { get; set; }

        [Inject]
        Providers.ISystemProvider SystemProvider { get; set; }

        [Inject]
        Services.IStoreService StoreService { get; set; }

        [Inject]
        IStringLocalizer<ResourceFiles.Lang> Lang { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (display)
            {
                builder.OpenElement(0, "div");
                builder.AddAttribute(1, "class", "form k-form k-form-md custom-fields");
                // One form-field block per value, in list order, each with a label followed by an
                // input chosen by the field type.
                foreach (var field in Values)
                {
                    builder.OpenElement(3, "div");
                    builder.AddAttribute(4, "class", "k-form-field");

                    builder.OpenElement(6, "label");
                    // For a required field GetRequiredFieldClass adds the required-field class;
                    // for other fields it adds nothing.
                    builder.AddAttribute(7, "class", "k-label k-form-label " + GetRequiredFieldClass(field));
                    builder.AddContent(9, field.FieldName);
                    builder.CloseElement();

                    switch (field.CustomFieldType)
                    {
                        case CustomFieldType.Text:
                            builder.OpenComponent<TelerikTextBox>(10);
                            // ValueChanged updates the model, while OnChange runs the shared
                            // validate-and-notify path.
                            builder.AddComponentParameter(11, "OnChange", EventCallback.Factory.Create<object>(this, OnChange));
                            builder.AddComponentParameter(12, "ReadOnly", ReadOnly);
                            builder.AddComponentParameter(13, "Value", field.Value);
                            // In C#, a foreach variable is new on each pass, so each callback
                            // writes to its own field and not to the last one in the list.
                            builder.AddComponentParameter(14, "ValueChanged", EventCallback.Factory.Create<string>(this, value => field.Value = value));
                            // Value, ValueChanged and ValueExpression together stand in for
                            // @bind-Value, which cannot be used in a hand-built render tree.
                            builder.AddComponentParameter(15, "ValueExpression", (Expression<Func<string>>)(() => field.Value));
                            builder.CloseComponent();
                            if (!string.IsNullOrWhiteSpace(field.ErrorMessage))
                            {
                                builder.OpenElement(16, "span");
                                builder.AddAttribute(17, "class", "error");
                                // ErrorMessage is used as a localization key, not as display text.
                                builder.AddContent(19, Lang[field.ErrorMessage].Value);
                                builder.CloseElement();
                            }
                            break;

                        case CustomFieldType.Date:
                            builder.OpenComponent<TelerikDatePicker<DateTime?>>(20);
                            // The format is fixed, and the placeholder below shows the YYYY, MM
                            // and DD tokens in empty date parts.
                            builder.AddComponentParameter(21, "Format", "MM/dd/yyyy");
                            builder.AddComponentParameter(22, "OnChange", EventCallback.Factory.Create<object>(this, OnChange));
                            builder.AddComponentParameter(23, "ReadOnly", ReadOnly);
                            builder.AddComponentParameter(24, "Value", field.DateValue);
                            builder.AddComponentParameter(25, "ValueChanged", EventCallback.Factory.Create<DateTime?>(this, value => field.DateValue = value));
                            builder.AddComponentParameter(26, "ValueExpression", (Expression<Func<DateTime?>>)(() => field.DateValue));
                            builder.AddComponentParameter(27, "ChildContent", (RenderFragment)(placeholderBuilder =>
                            {
                                placeholderBuilder.OpenComponent<DatePickerFormatPlaceholder>(28);
                                placeholderBuilder.AddComponentParameter(29, "Year", "YYYY");
                                placeholderBuilder.AddComponentParameter(30, "Month", "MM");
                                placeholderBuilder.AddComponentParameter(31, "Day", "DD");
                                placeholderBuilder.CloseComponent();
                            }));
                            builder.CloseComponent();
                            if (!string.IsNullOrWhiteSpace(field.ErrorMessage))
                            {
                                builder.OpenElement(32, "span");
                                builder.AddAttribute(33, "class", "error");
                                builder.AddContent(35, Lang[field.ErrorMessage].Value);
                                builder.CloseElement();
                            }
                            break;

                        case CustomFieldType.Amount:
                            builder.OpenComponent<TelerikNumericTextBox<decimal?>>(36);
                            builder.AddComponentParameter(37, "ReadOnly", ReadOnly);
                            builder.AddComponentParameter(38, "OnChange", EventCallback.Factory.Create<object>(this, OnChange));
                            // The "C" currency format follows the current culture.
                            builder.AddComponentParameter(39, "Format", "C");
                            builder.AddComponentParameter(40, "Value", field.DecimalValue);
                            builder.AddComponentParameter(41, "ValueChanged", EventCallback.Factory.Create<decimal?>(this, value => field.DecimalValue = value));
                            builder.AddComponentParameter(42, "ValueExpression", (Expression<Func<decimal?>>)(() => field.DecimalValue));
                            builder.CloseComponent();
                            if (!string.IsNullOrWhiteSpace(field.ErrorMessage))
                            {
                                builder.OpenElement(43, "span");
                                builder.AddAttribute(44, "class", "error");
                                builder.AddContent(46, Lang[field.ErrorMessage].Value);
                                builder.CloseElement();
                            }
                            break;

                        case CustomFieldType.Dropdown:
                            builder.OpenComponent<TelerikDropDownList<CustomFieldDefinedValueModel, string>>(47);
                            // A field with no defined options gets an empty list, so the dropdown
                            // renders with no choices.
                            builder.AddComponentParameter(48, "Data", GetDropDownOptions(field));
                            // Text and value both come from the option's Value string, so
                            // field.Value holds the same text the user sees.
                            builder.AddComponentParameter(49, "TextField", "Value");
                            builder.AddComponentParameter(50, "ValueField", "Value");
                            builder.AddComponentParameter(51, "OnChange", EventCallback.Factory.Create<object>(this, OnChange));
                            builder.AddComponentParameter(52, "ReadOnly", ReadOnly);
                            builder.AddComponentParameter(53, "Value", field.Value);
                            builder.AddComponentParameter(54, "ValueChanged", EventCallback.Factory.Create<string>(this, value => field.Value = value));
                            builder.AddComponentParameter(55, "ValueExpression", (Expression<Func<string>>)(() => field.Value));
                            builder.CloseComponent();
                            if (!string.IsNullOrWhiteSpace(field.ErrorMessage))
                            {
                                builder.OpenElement(56, "span");
                                builder.AddAttribute(57, "class", "error");
                                builder.AddContent(59, Lang[field.ErrorMessage].Value);
                                builder.CloseElement();
                            }
                            break;

                        case CustomFieldType.List:
                            builder.OpenComponent<TelerikMultiSelect<CustomFieldDefinedValueModel, string>>(60);
                            builder.AddComponentParameter(61, "Data", GetDropDownOptions(field));
                            builder.AddComponentParameter(62, "TextField", "Value");
                            builder.AddComponentParameter(63, "ValueField", "Value");
                            // List fields send the selection to MultiSelectChanged, which casts it
                            // to List<string> and reconciles MultiItems before calling OnChange.
                            builder.AddComponentParameter(64, "OnChange", EventCallback.Factory.Create<object>(this, async (object selection) => await MultiSelectChanged(field.FieldId, (List<string>)selection)));
                            builder.AddComponentParameter(65, "ReadOnly", ReadOnly);
                            // ActiveMultiItems holds the selected strings that the multi-select
                            // shows.
                            builder.AddComponentParameter(66, "Value", field.ActiveMultiItems);
                            builder.AddComponentParameter(67, "ValueChanged", EventCallback.Factory.Create<List<string>>(this, value => field.ActiveMultiItems = value));
                            builder.AddComponentParameter(68, "ValueExpression", (Expression<Func<List<string>>>)(() => field.ActiveMultiItems));
                            builder.CloseComponent();
                            if (!string.IsNullOrWhiteSpace(field.ErrorMessage))
                            {
                                builder.OpenElement(69, "span");
                                builder.AddAttribute(70, "class", "error");
                                builder.AddContent(72, Lang[field.ErrorMessage].Value);
                                builder.CloseElement();
                            }
                            break;

                        case CustomFieldType.CheckBox:
                            // Checkbox fields get only their label here, with no input.
                            break;

                        default:
                            // Any other type shows a fixed message under its label.
                            builder.AddMarkupContent(73, "<p>Custom Field Type is not defined.</p>");
                            break;
                    }

                    builder.CloseElement();
                }
                builder.CloseElement();
                return;
            }

            // Shown until the first load finishes.
            builder.OpenComponent<ZenlariaLoaderComp>(74);
            builder.CloseComponent();
        }

        /// <summary>
        /// Data is loaded only here, so later parameter changes from the parent do not trigger a
        /// reload.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await InitValues();
            
            await base.OnInitializedAsync();
        }

        private async Task InitValues()
        {
            display = false;
            Console.WriteLine($"Values Count: {Values.Count}");
            // A non-empty list from the parent is used as it is, with no call to the provider.
            if (Values.Count == 0)
            {

                Values = await LoadCustomFields();
            }

            // The parent is sent the list even when nothing was edited, so fields loaded here
            // reach its bound value before a render of the parent could pass its old list again.
            await ValuesChanged.InvokeAsync(Values);

            // Options are fetched only after Values is settled, so fields that were just loaded
            // are included.
            definedValues = await PopulateDefinedValues();
            // Blazor renders again after OnInitializedAsync completes, and that render shows the
            // form.
            display = true;
        }

        private async Task<Dictionary<uint, List<CustomFieldDefinedValueModel>>> PopulateDefinedValues()
        {
            Dictionary<uint, List<CustomFieldDefinedValueModel>> results = new();

            // Only these two types render option lists.
            var multiTypes = new List<CustomFieldType> { CustomFieldType.Dropdown, CustomFieldType.List };

            // Distinct makes sure each field id is requested once.
            List<uint> fieldIds = Values.Where(item => multiTypes.Contains(item.CustomFieldType)).Select(item => item.FieldId).Distinct().ToList();

            var defined = await SystemProvider.GetDefinedFieldValues(fieldIds);
            // Options are grouped by FieldId. A field with no defined options gets no key, so
            // GetDropDownOptions returns an empty list for it.
            foreach (var f in defined)
            {
                if (results.ContainsKey(f.FieldId))
                {
                    results[f.FieldId].Add(f);
                }
                else
                {
                    results[f.FieldId] = new List<CustomFieldDefinedValueModel> { f };
                }
            }

            return results;
        }

        private async Task<List<CustomFieldValueDataModel>> LoadCustomFields()
        {
            // All four ids stay 0 unless a matching store is found.
            UInt32 zoneId = 0;
            UInt32 divisionId = 0;
            UInt32 regionId = 0;
            UInt32 districtId = 0;

            var stores = await StoreService.GetStoreList();
            // The store list is fetched even when StoreId is 0. A StoreId of 0, or one that is not
            // in the list, leaves all ids at 0.
            var store = StoreId == 0 ? null :
                stores.FirstOrDefault(x => x.Id == StoreId);

            if (store != null)
            {
                // GetValueOrDefault turns a missing id into 0.
                zoneId = store.ZoneId.GetValueOrDefault();
                divisionId = store.DivisionId.GetValueOrDefault();
                regionId = store.RegionId.GetValueOrDefault();
                districtId = store.DistrictId.GetValueOrDefault();
            }

            // With StoreId 0, for example, the call becomes GetValuesForRecord(0, 0, 0, 0, 0,
            // Category, RecordId).
            return await SystemProvider.GetValuesForRecord(zoneId, divisionId, regionId, districtId, StoreId, Category, RecordId);
        }

        /// <summary>
        /// Calls each field's own Validate and then asks for a render, so the error spans reflect
        /// each field's ErrorMessage afterwards.
        /// </summary>
        private void Validate()
        {
            foreach (var field in Values)
            {
                field.Validate();
            }

            StateHasChanged();
        }

        /// <summary>
        /// Validation runs before the parent is notified, so the list it receives already carries
        /// the current error messages.
        /// </summary>
        private async Task OnChange()
        {
            Validate();
            await this.ValuesChanged.InvokeAsync(Values);
        }

        private List<CustomFieldDefinedValueModel> GetDropDownOptions(CustomFieldValueDataModel cfv)
        {
            // The fallback is a new empty list on each call and is not stored in definedValues.
            return definedValues.TryGetValue(cfv.FieldId, out var options) ? options : new List<CustomFieldDefinedValueModel>();
        }

        private async Task MultiSelectChanged(uint key, List<string> selection)
        {
            try
            {

                // First throws if no field has this id, and that exception is caught below. If
                // several fields share the id, only the first one is updated.
                var item = Values.Where(item => item.FieldId == key).First();

                // Existing entries whose value was deselected, or which have a blank value, are
                // switched off rather than removed, so items that carry a FieldId still reach the
                // caller as inactive. Existing entries whose value is selected are switched on.
                foreach (var cp in item.MultiItems)
                {
                    // Example: entries A, B and C with selection [B, D] leave A off, B on and C
                    // off. D is then added in the next loop.
                    cp.IsActive = !string.IsNullOrWhiteSpace(cp.Value) && selection.Contains(cp.Value);
                }

                foreach (var s in selection)
                {
                    // The check runs against every existing value, inactive ones included, so
                    // reselecting a value that was switched off turns it back on above instead of
                    // adding a duplicate.
                    if (!item.MultiItems.Select(item => item.Value).Contains(s))
                    {
                        // The copy carries the field's data, but its ValueId is reset to 0 and its
                        // MultiItems cleared, so it stands alone as the entry for s.
                        var m = item.Copy();
                        m.ValueId = 0;
                        m.MultiItems = null;
                        m.IsActive = true;
                        m.Value = s;
                        item.MultiItems.Add(m);
                    }
                }

                // Only inactive entries with a FieldId of 0 are dropped. Copies keep the parent
                // field's FieldId, so they stay.
                item.MultiItems = item.MultiItems.Where(item => item.IsActive || item.FieldId != 0).ToList();

                // Validation and notification run only after MultiItems has been reconciled.
                await OnChange();
            }
            catch
            {
                // Any exception, such as the missing field in First, is only written to the
                // console, and ValuesChanged is not invoked for this change.
                Console.WriteLine($"EditCustomFieldValues: Stuff broke on {key}");
            }
        }

        /// <summary>
        /// Optional fields get an empty string, so their label keeps only its base classes.
        /// </summary>
        private string GetRequiredFieldClass(CustomFieldValueDataModel cfv)
        {
            if (cfv.IsRequired)
            {
                return "k-label k-form-label required-field";
            }

            return string.Empty;
        }
    }
}
