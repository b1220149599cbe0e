/*
 * Backs a Blazor editor for a customer's vehicle or collateral property record. Parameters supply
 * the record, lookup lists and identifiers, and the component edits either the record held by
 * CompModel or a locally built MVehicleProp when CompModel is null. ActiveVehicleProp picks
 * between the two, and the validation EditContext, the co-owner and insurance visibility flags and
 * the ordered insurance list all read through it. The lifecycle overrides set the edit mode from
 * whether the record already has an id, and rebuild the form items while ToggleEdit is true. The
 * render helpers emit Telerik form items by key from a prepared dictionary, and CreateValidator
 * supplies FluentValidation validators for the model types the form binds.
 */
using Flurl.Http;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Configuration;
using Serilog;
using System.Text.Json;
using Telerik.Blazor.Components;
using Telerik.Blazor.Components.FileSelect;
using vNext.BlazorComponents.FluentValidation;
using Zenlaria.App.Components.Utilities;
using Zenlaria.Lms.Api.Enumeration.Common;
using Zenlaria.Lms.Api.Enumeration.Common.DynamicFields;
using Zenlaria.Lms.Api.Models.Common.CommonPurchaseType;
using Zenlaria.Lms.Api.Models.Common.Customers.Vehicle;
using Zenlaria.Lms.Api.Models.Common.DynamicFields.Header;
using Zenlaria.Lms.Api.Models.Common.DynamicFields.KeyPair;
using Zenlaria.Lms.Api.Models.Common.Properties;
using Zenlaria.Lms.Api.Models.Common.Vendor;
using Zenlaria.Shared.Api.Models.Components.Vehicle;
using Zenlaria.Lms.Api.Models.Common.PropUpgrade;
using Zenlaria.Lms.Api.Models.Customers.PropertyUpgrade.Request;
using Zenlaria.Lms.Api.Models.Common.Upgrade;
using Zenlaria.Lms.Api.Models.Users;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow;
using Zenlaria.Lms.Api.Utility;
namespace Zenlaria.App.Components.Customer.Vehicle
{
    public partial class CustVehiclePropEditComp : ComponentBase, IValidatorFactory
    {
        #region Start up
        #region Parameters
        #region Mandatory
        /// <summary>
        /// When set and its vehicleProp is not null, that vehicleProp is the record edited here;
        /// otherwise the component works on its own lazily built vehicleProp.
        /// </summary>
        [Parameter]
        public CVehiclePropEditCompModel? CompModel { get; set; }
        #endregion
        #region Optional
        [Parameter]
        public IChildContentCallback<CVehiclePropEditCompModel>? CompModelChanged { get; set; }
        [Parameter]
        public EventCallback<(CVehiclePropEditCompModel?, ActionStatus)> CompModelSaved { get; set; }
        [Parameter]
        public EventCallback<CompEventModel<CVehiclePropEditCompModel>> VehiclePropEditCompModelEvent { get; set; }
        #endregion
        #region SplashList
        [Parameter]
        public string? SplashListBase { get; set; }
        [Parameter]
        public EventCallback<string?> SplashListBaseChanged { get; set; }

        [Parameter]
        public string? SplashListCreate { get; set; }
        [Parameter]
        public EventCallback<string?> SplashListCreateChanged { get; set; }

        [Parameter]
        public string? SplashListUpdate { get; set; }
        [Parameter]
        public EventCallback<string?> SplashListUpdateChanged { get; set; }
        #endregion
        #region Toggle Edit
        /// <summary>
        /// When true, OnInitialized, OnParametersSet and OnAfterRender each await setFormItems, so
        /// the form items are rebuilt on every one of those passes.
        /// </summary>
        [Parameter]
        public bool? ToggleEdit { get; set; }
        [Parameter]
        public EventCallback<bool?> ToggleEditChanged { get; set; }

        #region Split Toggle Edit
        /// <summary>
        /// The three split toggles follow the same value-plus-Changed pattern as ToggleEdit, so a
        /// parent can bind each one separately.
        /// </summary>
        [Parameter]
        public bool? ToggleEditCondition { get; set; }
        [Parameter]
        public EventCallback<bool?> ToggleEditConditionChanged { get; set; }

        [Parameter]
        public bool? ToggleEditCoOwner { get; set; }
        [Parameter]
        public EventCallback<bool?> ToggleEditCoOwnerChanged { get; set; }

        [Parameter]
        public bool? ToggleEditInsurance { get; set; }
        [Parameter]
        public EventCallback<bool?> ToggleEditInsuranceChanged { get; set; }
        #endregion
        #endregion
        #region Vendors
        [Parameter]
        public IEnumerable<VendorSimpleModel>? Vendors { get; set; }
        #endregion
        #region Property Countries
        [Parameter]
        public IEnumerable<PropertyCountryModel>? propertyCountries { get; set; }
        #endregion
        #region Property States
        [Parameter]
        public IEnumerable<PropStateModel>? propertyStates { get; set; }
        #endregion
        #region Purchase Methods
        [Parameter]
        public IEnumerable<mPurchaseMethodModel>? PurchaseMethods { get; set; }
        #endregion
        #region Collateral Types
        [Parameter]
        public IEnumerable<mResourceTypeModel>? CollateralTypes { get; set; }
        #endregion
        #region Resource Make
        [Parameter]
        public IEnumerable<mResourceMakeModel>? ResourceMakes { get; set; }
        #endregion
        #region Resource Model
        [Parameter]
        public IEnumerable<mResourceModelModel>? ResourceModels { get; set; }
        #endregion
        #region Resource Categories
        [Parameter]
        public IEnumerable<ResourceCategoryModel>? ResourceCategories { get; set; }
        #endregion
        #region Resource Colors
        [Parameter]
        public IEnumerable<mResourceColorModel>? ResourceColors { get; set; }
        #endregion
        #region Finance Fields
        [Parameter]
        public IEnumerable<Tuple<uint, GenericKeyValue<uint, string>>>? FinanceFields { get; set; }
        #endregion
        #region Property Upgrades
        [Parameter]
        public IEnumerable<FlattenedUpgradeModel>? PropertyUpgradesModel { get; set; }
        #endregion
        #region User Info
        [Parameter]
        public int? userId { get; set; }
        [Parameter]
        public uint? customerId { get; set; }
        [Parameter]
        public uint? siteId { get; set; }
        [Parameter]
        public PropertyModel? propertyModel { get; set; }
        [Parameter]
        public ActiveTokenModel? activeToken { get; set; }
        #endregion
        #endregion
        #region Columns
        /// <summary>
        /// Defaults to 1 when the parent does not pass a value.
        /// </summary>
        [Parameter]
        public int rowCols { get; set; } = 1;
        #endregion
        #region Services
        [Inject]
        IConfigurationRoot config { get; set; } = default!;
        #endregion
        #endregion
        #region Default Model
        private MVehicleProp? _vehicleProp;
        /// <summary>
        /// The getter never returns null: on the first read, or after null is assigned, it builds a
        /// fresh MVehicleProp and logs that it did so.
        /// </summary>
        private MVehicleProp? vehicleProp { 
            get {
                if (_vehicleProp == null)
                {
                    MyLogger.AddInfo("Constructing mVehicleProp");
                    _vehicleProp = new MVehicleProp();
                }
                return _vehicleProp;
            }
            set {
                _vehicleProp = value;
            } 
        }
        #endregion
        #region Dynamic Fields Vehicle Prop
        private MDynamicFieldsHeader? _dynamicFields;
        /// <summary>
        /// The result of getDynamicFields is cached on the first read; if that call returns null,
        /// it runs again on the next read.
        /// </summary>
        private MDynamicFieldsHeader? dynamicFields { 
            get {
                if (this._dynamicFields == null)
                {
                    this._dynamicFields = this.getDynamicFields();
                }
                return this._dynamicFields;
            }
            set {
                this._dynamicFields = value;
            } 
        }
        #endregion
        #region Properties
        #region ActiveVehicleProp
        /// <summary>
        /// Both edit modes resolve the same way: CompModel's vehicleProp when present, else the
        /// local vehicleProp. The setter mirrors this by writing into CompModel when it exists and
        /// into the local field otherwise.
        /// </summary>
        public MVehicleProp ActiveVehicleProp
        {
            get
            {
                return this.editCompMode == CompEditMode.Insert ? this.CompModel?.vehicleProp ?? this.vehicleProp!
                    : this.CompModel?.vehicleProp ?? this.vehicleProp!;
            }
            set
            {
                if (this.CompModel != null)
                {
                    if (this.editCompMode == CompEditMode.Insert)
                    {
                        this.CompModel!.vehicleProp = value;
                    }
                    else
                    {
                        this.CompModel!.vehicleProp = value;
                    }
                }
                else
                {
                    this.vehicleProp = value;
                }
            }
        }
        #endregion
        #region dynamicFieldsSingleFields
        /// <summary>
        /// Falls back to an empty header when dynamicFields or SingleFields yields null, so
        /// bindings never see null.
        /// </summary>
        public MDynamicFieldsHeader dynamicFieldsSingleFields
        {
            get
            {
                return this.dynamicFields?.SingleFields() ?? new MDynamicFieldsHeader();
            }
        }
        #endregion
        #region OrderInsuranceList
        public IEnumerable<VehiclePropInsuranceModel> OrderInsuranceList
        {
            get
            {
                // Sorts newest effective date first and materialises a new list on every read, so
                // callers get a snapshot rather than a live view; a null insurance collection
                // gives an empty list.
                return this.ActiveVehicleProp.VehiclePropInsurance?.OrderByDescending(po => po.EffectiveDate).ToList() ?? new List<VehiclePropInsuranceModel>();
            }
        }
        #endregion
        #region showCoOwner
        public bool? showCoOwner
        {
            get
            {
                // The ??= caches the first computed value. For example, if both co-owner names are
                // null on the first read, the flag stays false even after a name is typed, until
                // the setter assigns a new value; assigning null makes the next read recompute it.
                return this._showCoOwner ??= this.ActiveVehicleProp?.CoOwnerFirstName != null || this.ActiveVehicleProp?.CoOwnerLastName != null;
            }
            set
            {
                // Setting the flag calls StateHasChanged so the co-owner section re-renders right
                // away.
                this._showCoOwner = value;
                this.StateHasChanged();
            }
        }
        #endregion
        #region showInsurance
        public bool? showInsurance
        {
            get
            {
                // A null insurance collection makes the lifted comparison null > 0 evaluate to
                // false, so the cached flag is false rather than null.
                return this._showInsurance ??= this.ActiveVehicleProp?.VehiclePropInsurance?.Count > 0;
            }
            set
            {
                // As with showCoOwner, the cached flag is replaced and a re-render is requested.
                this._showInsurance = value;
                this.StateHasChanged();
            }
        }
        #endregion
        #region CollateralIsAuto
        public bool CollateralIsAuto
        {
            get
            {
                // Compares with != false, so when CollateralTypes is null the result is true.
                // CollateralIsReal compares with == true and gives false in that case.
                return this.CollateralTypes?.Any(col => col.ResourceTypeId == this.GetTextIntValue(this.ActiveVehicleProp!.ResourceTypeId) && col.Code == "autoloan") != false;
            }
        }
        #endregion
        #region CollateralIsReal
        public bool CollateralIsReal
        {
            get
            {
                // True only when a collateral type with the ResourceTypeId converted by
                // GetTextIntValue has the code mortgageloan.
                return this.CollateralTypes?.Any(col => col.ResourceTypeId == this.GetTextIntValue(this.ActiveVehicleProp!.ResourceTypeId) && col.Code == "mortgageloan") == true;
            }
        }
        #endregion
        #region Private
        #region ResponseContent
        private HttpResponseMessage? _responseContent { get; set; }
        /// <summary>
        /// Plain pass-through to the backing property, with no extra logic on get or set.
        /// </summary>
        private HttpResponseMessage? responseContent
        {
            get
            {
                return this._responseContent;
            }
            set
            {
                this._responseContent = value;
            }
        }
        #endregion
        #region editCompMode
        private CompEditMode? _editCompMode { set; get; }
        /// <summary>
        /// Reads as Insert until OnInitialized or other code assigns a mode.
        /// </summary>
        private CompEditMode editCompMode
        {
            get
            {
                return this._editCompMode ?? CompEditMode.Insert;
            }
            set
            {
                this._editCompMode = value;
            }
        }
        #endregion

        #region showCoOwner
        private bool? _showCoOwner { get; set; }
        #endregion
        #region showInsurance
        private bool? _showInsurance { get; set; }
        #endregion
        #region EditorForm
        private EditContext? EditorFormContext;
        private ValidationMessageStore? ValidationMessages;
        /// <summary>
        /// On its first read the getter builds the EditContext over whatever ActiveVehicleProp
        /// returns at that moment, together with a message store tied to it. The context stays
        /// bound to that object even if ActiveVehicleProp is later replaced, until a new context is
        /// assigned.
        /// </summary>
        public EditContext? ValidatorContext
        {
            get
            {
                this.EditorFormContext ??= new EditContext(this.ActiveVehicleProp);
                this.ValidationMessages ??= new ValidationMessageStore(EditorFormContext);
                return this.EditorFormContext;
            }
            set
            {
                // The message store is created at most once, from the context held before the new
                // value is assigned.
                this.ValidationMessages ??= new ValidationMessageStore(EditorFormContext!);
                this.EditorFormContext = value;
            }
        }
        #endregion
        #endregion
        #region Overrides
        #region OnInitialized
        protected override async void OnInitialized()
        {
            // The vehicleProp getter builds an instance on demand, so this branch runs and fills
            // in the local record's property, customer id and site id even when CompModel supplies
            // the edited record.
            if (this.vehicleProp != null)
            {
                // Takes the Property of CustomerVehicleProp first, and falls back to the result of
                // propertyModel.DeepCopy.
                this.vehicleProp.Property = this.CustomerVehicleProp?.Property ?? this.propertyModel?.DeepCopy();
                this.vehicleProp.CustomerId = this.customerId;
                this.vehicleProp.SiteId = this.siteId;
            }
            // A record whose CustomerVehiclePropId is set is treated as existing (Update); a
            // missing CompModel, vehicleProp or id means Insert.
            this.editCompMode = this.CompModel?.vehicleProp?.CustomerVehiclePropId != null ? CompEditMode.Update : CompEditMode.Insert;
            // The self-assignment forces the getter to create the EditContext and message store
            // during initialisation.
            this.ValidatorContext = this.ValidatorContext;
            if (this.ToggleEdit == true)
            {
                await this.setFormItems();
            }
            base.OnInitialized();
            this.StateHasChanged();
        }
        #endregion
        #region OnParametersSet
        protected async override void OnParametersSet()
        {
            if (this.ToggleEdit == true)
            {
                await this.setFormItems();
            }
            base.OnParametersSet();
        }
        #endregion
        #region OnAfterRender
        protected async override void OnAfterRender(bool firstRender)
        {
            if (this.ToggleEdit == true)
            {
                await this.setFormItems();
            }
            base.OnAfterRender(firstRender);
            // Runs after every render, whatever the value of ToggleEdit.
            this.SetValidationMessages();
        }
        #endregion
        #region ShouldRender
        protected override bool ShouldRender()
        {
            // Rendering is suppressed while isEdit is true, so StateHasChanged calls made in that
            // state produce no visual update.
            return !this.isEdit;
        }
        #endregion
        #endregion
        #endregion

        #region Form Group Templates
        #region RenderFormItems
        /// <summary>
        /// Emits one TelerikFormItemRenderer per key, in the order given. A key missing from
        /// formItems makes the indexer throw KeyNotFoundException. Sequence numbers 0 and 1 repeat
        /// on each pass, which the render tree accepts for the repeated component frames.
        /// </summary>
        private static void RenderFormItems(RenderTreeBuilder builder, Dictionary<string, IFormItem> formItems, params string[] keys)
        {
            foreach (var key in keys)
            {
                builder.OpenComponent<TelerikFormItemRenderer>(0);
                builder.AddComponentParameter(1, "Item", formItems[key]);
                builder.CloseComponent();
            }
        }
        #endregion
        #region Address
        private void RenderAddressGroup(RenderTreeBuilder builder, Dictionary<string, IFormItem> formItems)
        {
            // Keys are listed in display order; the country comes before the state, so the state
            // field follows its country on screen.
            RenderFormItems(builder, formItems,
                "PropertyCountryId",
                "PropertyAddress1",
                "PropertyAddress2",
                "PropertyStateId",
                "PropertyCity",
                "PropertyZip",
                "PropertyCounty");
        }
        #endregion
        #region Insurance
        private void RenderInsuranceGroup(RenderTreeBuilder builder, Dictionary<string, IFormItem> formItems)
        {
            RenderFormItems(builder, formItems,
                "InsuranceType",
                "InsuranceCompany",
                "InsurancePolicyNum",
                "InsurancePolicyStatus",
                "InsEffective",
                "InsuranceExpiration",
                "InsuranceCoverageAmount",
                "InsuranceDeductibleAmount",
                "InsPhoneNumber");
        }
        #endregion
        #region Photos
        private void RenderPhotosGroup(RenderTreeBuilder builder, Dictionary<string, IFormItem> formItems)
        {
            builder.OpenComponent<TelerikFormItemRenderer>(0);
            // First throws InvalidOperationException if the dictionary has no FileSelect entry,
            // and likewise for FileText below.
            builder.AddComponentParameter(1, "Item", formItems.First(item => item.Key == "FileSelect").Value);
            builder.CloseComponent();
            builder.OpenComponent<TelerikFormItemRenderer>(2);
            builder.AddComponentParameter(3, "Item", formItems.First(item => item.Key == "FileText").Value);
            builder.CloseComponent();
            // Thumbnail cards render only when there is at least one photo; each card is 100px
            // wide and uses the entry's Value as its image source.
            if (this.VehicleThumbnailPhotos != null && this.VehicleThumbnailPhotos.Count > 0)
            {
                foreach (var photo in this.VehicleThumbnailPhotos)
                {
                    builder.OpenComponent<TelerikCard>(4);
                    builder.AddComponentParameter(5, "Width", "100px");
                    // The lambda captures the loop's photo variable, so each card's fragment
                    // renders its own image.
                    builder.AddAttribute(6, "ChildContent", (RenderFragment)(cardBuilder =>
                    {
                        cardBuilder.OpenComponent<CardImage>(7);
                        cardBuilder.AddComponentParameter(8, "Src", photo.Value);
                        cardBuilder.CloseComponent();
                    }));
                    builder.CloseComponent();
                }
            }
        }
        #endregion
        #region Custom Fields
        private void RenderCustomFieldsGroup(RenderTreeBuilder builder, Dictionary<string, IFormItem> formItems)
        {
            RenderFormItems(builder, formItems, "CustomFields");
        }
        #endregion
        #region Vehicle Details
        private void RenderVehicleDetailsGroup(RenderTreeBuilder builder, Dictionary<string, IFormItem> formItems)
        {
            RenderFormItems(builder, formItems,
                "CoOwnerInfoLink",
                "CoOwnerFirstName",
                "CoOwnerMiddleName",
                "CoOwnerLastName",
                "CoOwnerSuffix",
                "VehicleMake",
                "VehicleModel",
                "SerialNumber",
                "SkuNumber",
                "VehicleColor",
                "VehicleCondition",
                "EstimatedValue",
                "InsuranceDeductibleAmount",
                "MaxLoanAmount");
            // The demographic fields are added between the vehicle fields and Description only
            // when enableCustomerDemographics is true; otherwise those keys are never looked up.
            if (this.enableCustomerDemographics)
            {
                RenderFormItems(builder, formItems,
                    "EyeColor",
                    "Race",
                    "Height",
                    "Weight",
                    "Sex");
            }
            RenderFormItems(builder, formItems, "Description");
        }
        #endregion
        #region Lien
        private void RenderLienGroup(RenderTreeBuilder builder, Dictionary<string, IFormItem> formItems)
        {
            RenderFormItems(builder, formItems, "LienStatusId", "Active");
            // InactiveReason is shown only for inactive records, between Active and
            // PurchaseMoneyId.
            if (!this.ActiveVehicleProp.Active)
            {
                RenderFormItems(builder, formItems, "InactiveReason");
            }
            RenderFormItems(builder, formItems, "PurchaseMoneyId");
        }
        #endregion
        #endregion

        #region Interface IValidatorFactory
        /// <summary>
        /// Maps each model type bound by the form to a new validator instance on every call. The
        /// MVehicleProp check uses the fully qualified name so it matches that exact model type.
        /// </summary>
        public IValidator? CreateValidator(Type type)
        {
            if (type == typeof(Zenlaria.Lms.Api.Models.Common.Customers.Vehicle.MVehicleProp))
            {
                return new VVehiclePropModel();
            }
            else if (type == typeof(MLicensedDocument))
            {
                return new VLicensedDocumentModel();
            }
            else if (type == typeof(MDynamicFieldsHeader))
            {
                return new VDynamicFieldsHeaderModel();
            }
            else if (type == typeof(MDynamicFieldsKeyPair))
            {
                return new VDynamicFieldsKeyPairModel();
            }
            else
            {
                // Any other type gets null, which means no validator is supplied for it.
                return null;
            }
        }
        #endregion
    }
}
