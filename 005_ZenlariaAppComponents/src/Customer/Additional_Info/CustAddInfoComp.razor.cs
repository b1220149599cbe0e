/*
 * Shows a customer's additional-information entries, each with its type name, a Yes, No or
 * free-text answer and an optional expiry warning, and hosts the dialogs to add, edit, confirm
 * deletion of and view the change log of those entries. OnInitializedAsync loads the entries, the
 * customer and the list of info types, links each entry to its option item id, and only then sets
 * display so the render tree draws anything. Four flags (EditVisible, addVisible, confirmVisible,
 * showChangeLog) decide which dialog is open, and handlers flip them. The edit component inside
 * the dialogs is handed this instance, and its public Reload, ShowConfirm and EditVisible are the
 * members open to it.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;
using Zenlaria.App.Components.ChangeLog;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Components.Customer.Additional_Info;

public class CustAddInfoComp : ComponentBase
{
  /// <summary>
  /// Gates BuildRenderTree until loading finishes, so render code such as BuildChangeLogDialog
  /// never dereferences a Customer that is still null.
  /// </summary>
  private bool display = false;
  private bool addVisible = false;
  private bool confirmVisible = false;
  private bool showChangeLog = false;

  [Parameter] public CustComp CustComp { get; set; }
  /// <summary>
  /// Public and not a parameter, so another component holding this instance can set it. It also
  /// feeds IsReadOnly, so the pencil and add icons hide while the edit dialog is open.
  /// </summary>
  public bool EditVisible { get; set; }
  private List<AddlInfoDetail> AddlInfo { get; set; }

  [Inject] private ICustomerService CustomerService { get; set; }
  [Inject] private ISystemService SystemService { get; set; }
  [Inject] private IStringLocalizer<Lang> Lang { get; set; }

  /// <summary>
  /// Holds either a Clone() of the clicked entry or a new entry. The add, edit and confirm dialogs
  /// all read it, and delete acts on whatever it holds when the button is clicked.
  /// </summary>
  private AddlInfoDetail ActiveAddInfo { get; set; } = null!;
  private OptionItem[]? AddInfoTypes { get; set; }
  private CustomerModel Customer { get; set; } = null!;
  /// <summary>
  /// A null Customer makes the left side false, so the list counts as editable unless the edit
  /// dialog is open.
  /// </summary>
  private bool IsReadOnly => Customer?.IsReadOnly == true || EditVisible;

  public async Task Reload()
  {
    // Refetches the entries, re-links type ids, and closes the edit and add dialogs.
    // StateHasChanged is needed because a call from another component doesn't render this one on
    // its own.
    AddlInfo = await CustomerService.GetAdditionalInfo(true);
    CorrelateAddInfoTypes();
    EditVisible = addVisible = false;
    StateHasChanged();
  }

  public void ShowConfirm()
  {
    // Swaps the edit dialog for the confirm dialog. DeleteCancel does the reverse and reopens the
    // edit dialog with the same ActiveAddInfo.
    confirmVisible = true;
    EditVisible = false;
  }

  protected override async Task OnInitializedAsync()
  {
    AddlInfo = await CustomerService.GetAdditionalInfo(false);
    Customer = await CustomerService.GetCustomer();
    AddInfoTypes = await SystemService.GetOptionItem(OptionClass.AdditionalInformation);
    // Must run after both AddlInfo and AddInfoTypes are loaded.
    CorrelateAddInfoTypes();
    // Set only after correlation, so the first real render already has OptItemId filled in.
    display = true;
    StateHasChanged();
  }

  private void VisibleChangedHandler(bool visible)
  {
    // The incoming value is ignored, and both dialogs are closed. The edit and add dialogs share
    // this handler.
    EditVisible = addVisible = false;
  }

  private void EditAdditionalInfo(AddlInfoDetail addlInfo)
  {
    ActiveAddInfo = addlInfo.Clone();
    EditVisible = true;
  }

  private void AddCustAddlInfo()
  {
    ActiveAddInfo = new AddlInfoDetail();
    // When Customer is null, the argument is null and Convert.ToUInt32 yields 0.
    ActiveAddInfo.CustomerId = Convert.ToUInt32(Customer?.Id);
    ActiveAddInfo.CompanyId = Convert.ToUInt32(Customer?.CompanyId);
    addVisible = true;
  }

  private void CorrelateAddInfoTypes()
  {
    if (AddlInfo != null)
      foreach (AddlInfoDetail item in AddlInfo)
      {
        // Matches on TypeName equal to the option's Item, and the first match wins. With no match
        // the id gets the default value, and with a null type list it gets null.
        item.OptItemId = AddInfoTypes?.Where(x => x.Item == item.TypeName).Select(x => x.OptionItemId).FirstOrDefault();
      }
  }

  private void DeleteCancel()
  {
    confirmVisible = false;
    EditVisible = true;
  }

  private async Task AddlInfoDelete(AddlInfoDetail addlInfo)
  {
    // Deletes, then refetches and re-links, then closes the confirm dialog. The edit dialog stays
    // closed, because ShowConfirm already cleared it.
    await CustomerService.DeleteAddlInfo(addlInfo);
    AddlInfo = await CustomerService.GetAdditionalInfo(true);
    CorrelateAddInfoTypes();
    confirmVisible = false;
    StateHasChanged();
  }

  /// <summary>
  /// The expiry period's multiplier: the extension count plus one, or 1 when never extended.
  /// </summary>
  internal static long ExtensionMultiplier(AddlInfoDetail item)
  {
    long multiplier = 1;
    if (item.NumTimesExtended.HasValue)
    {
      int timesExtended = Convert.ToInt32(item.NumTimesExtended);
      // Zero or negative counts keep the multiplier at 1. For example, 2 extensions give 3.
      if (timesExtended >= 1)
        multiplier = timesExtended + 1;
    }
    return multiplier;
  }

  private static string ResponseExpiresText(AddlInfoDetail item, DateTime responseDate)
  {
    long multiplier = ExtensionMultiplier(item);
    // Example: 30 days, extended once, answered 10 days ago gives 30*2-10 = 50. TimeSpan.Days
    // truncates, so a response yesterday at 15:00 counts as 0 elapsed days.
    long? daysLeft = item.NumDaysResponseExpires * multiplier - (DateTime.Today - responseDate).Days;
    return $"(Response Expires in {daysLeft} days)";
  }

  protected override void BuildRenderTree(RenderTreeBuilder builder)
  {
    // Renders nothing at all until initialization completes.
    if (!display)
      return;

    // The outer div wraps only the header and the list. The dialogs are emitted as its siblings.
    builder.OpenElement(0, "div");
    builder.AddAttribute(1, "id", "Additional_Info-CustAddInfoComp");
    builder.AddAttribute(2, "class", "component");
    BuildHeader(builder);
    BuildItems(builder);
    builder.CloseElement();

    BuildEditDialogs(builder);
    BuildConfirmDialog(builder);
    BuildChangeLogDialog(builder);
  }

  private void BuildHeader(RenderTreeBuilder builder)
  {
    // Sequence numbers are fixed literals per source position, so the renderer can match frames
    // between renders. Repeating them inside the item loop is expected.
    builder.OpenElement(4, "div");
    builder.AddAttribute(5, "class", "component-title");

    builder.OpenElement(7, "label");
    builder.AddContent(9, Lang["customer_header_additional_information"].Value);
    builder.CloseElement();

    builder.OpenElement(11, "div");
    builder.AddAttribute(12, "class", "header-buttons");

    // The tooltip finds its button through the CSS selector, so this must match the Id given
    // below.
    builder.OpenComponent<TelerikTooltip>(14);
    builder.AddComponentParameter(15, "TargetSelector", "#changelog-btn");
    builder.AddComponentParameter(16, "Position", TooltipPosition.Top);
    builder.CloseComponent();

    builder.OpenComponent<TelerikButton>(18);
    builder.AddComponentParameter(19, "Id", "changelog-btn");
    builder.AddComponentParameter(20, "Title", Lang["changelog"].Value);
    builder.AddComponentParameter(21, "FillMode", "flat");
    builder.AddComponentParameter(22, "Class", "btn btn-customer-link btn-changelog");
    builder.AddComponentParameter(23, "Icon", FontIcon.ClockArrowRotate);
    builder.AddComponentParameter(24, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { showChangeLog = !showChangeLog; }));
    builder.CloseComponent();

    // Read-only customers, and an open edit dialog, both hide the add icon.
    if (!IsReadOnly)
    {
      builder.OpenComponent<TelerikTooltip>(25);
      // Must match the id attribute set on the add div.
      builder.AddComponentParameter(26, "TargetSelector", "#id-add");
      builder.AddComponentParameter(27, "Position", TooltipPosition.Top);
      builder.CloseComponent();

      builder.OpenElement(29, "div");
      builder.AddAttribute(30, "id", "id-add");
      builder.AddAttribute(31, "title", Lang["generic_add"].Value);
      builder.AddAttribute(32, "class", "float-end");
      builder.AddAttribute(33, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddCustAddlInfo));
      builder.OpenComponent<TelerikFontIcon>(35);
      builder.AddComponentParameter(36, "Icon", (FontIcon?)FontIcon.Plus);
      builder.AddComponentParameter(37, "class", "clickable");
      builder.CloseComponent();
      builder.CloseElement();
    }

    // Closes header-buttons first, then the component-title div.
    builder.CloseElement();
    builder.CloseElement();
  }

  private void BuildItems(RenderTreeBuilder builder)
  {
    builder.OpenElement(39, "div");
    builder.AddAttribute(40, "class", "p-2 addl-info-container");

    if (AddlInfo != null)
      foreach (AddlInfoDetail item in AddlInfo)
      {
        builder.OpenElement(42, "div");
        builder.AddAttribute(43, "class", "component-item");

        builder.OpenElement(45, "div");
        builder.AddAttribute(46, "class", "component-piece");
        if (!IsReadOnly)
        {
          builder.OpenElement(48, "span");
          builder.AddAttribute(49, "class", "k-icon k-i-pencil");
          // The loop variable is a fresh one on each iteration, so each pencil edits its own
          // entry.
          builder.AddAttribute(50, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => EditAdditionalInfo(item)));
          builder.CloseElement();
        }
        builder.CloseElement();

        builder.OpenElement(53, "div");
        builder.AddAttribute(54, "class", "component-piece");
        builder.OpenElement(56, "span");
        builder.AddContent(58, item.TypeName);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(60, "div");
        builder.AddAttribute(61, "class", "component-piece");
        // 1 shows Yes and 2 shows No. Any other value, including null, shows OtherReason instead.
        if (item.Option == 1)
        {
          builder.AddMarkupContent(63, "<span>Yes</span>");
        }
        else if (item.Option == 2)
        {
          builder.AddMarkupContent(64, "<span>No</span>");
        }
        else
        {
          builder.OpenElement(65, "span");
          builder.AddContent(67, item.OtherReason);
          builder.CloseElement();
        }

        // A warning appears only when there is a positive expiry period and a response date.
        if (item.NumDaysResponseExpires > 0 && item.DateOfResponse.HasValue)
        {
          DateTime responseDate = Convert.ToDateTime(item.DateOfResponse);
          // Expiry here multiplies NumDaysResponseExpires by the extension count plus one, as
          // ResponseExpiresText does.
          if (DateTime.Today > responseDate.AddDays(Convert.ToDouble(item.NumDaysResponseExpires) * ExtensionMultiplier(item)))
          {
            builder.OpenElement(68, "span");
            builder.AddAttribute(69, "class", "addl-info-warning");
            builder.AddContent(71, "Expired");
            builder.CloseElement();
          }
          else
          {
            builder.OpenElement(72, "span");
            builder.AddAttribute(73, "class", "addl-info-warning");
            builder.AddContent(75, ResponseExpiresText(item, responseDate));
            builder.CloseElement();
          }
        }
        // Closes the answer div. The next line closes the item div.
        builder.CloseElement();

        builder.CloseElement();
      }

    builder.CloseElement();
  }

  private void BuildEditDialogs(RenderTreeBuilder builder)
  {
    builder.OpenComponent<TelerikDialog>(84);
    // Both dialogs host the same edit component with the same ActiveAddInfo. Only the add dialog
    // below also gets the full list.
    builder.AddComponentParameter(85, "Visible", EditVisible);
    builder.AddComponentParameter(86, "VisibleChanged", EventCallback.Factory.Create<bool>(this, VisibleChangedHandler));
    builder.AddComponentParameter(87, "Title", Lang["customer_additional_edit"].Value);
    builder.AddComponentParameter(88, "Width", "25rem");
    builder.AddComponentParameter(89, "Class", "edit-dialog");
    builder.AddComponentParameter(90, "DialogContent", (RenderFragment)(content =>
    {
      content.OpenComponent<CustAddInfoEditComp>(91);
      content.AddComponentParameter(92, "CustAddInfoComp", this);
      content.AddComponentParameter(93, "ActiveAddlInfoDetail", ActiveAddInfo);
      content.CloseComponent();
    }));
    builder.CloseComponent();

    builder.OpenComponent<TelerikDialog>(94);
    builder.AddComponentParameter(95, "Visible", addVisible);
    builder.AddComponentParameter(96, "VisibleChanged", EventCallback.Factory.Create<bool>(this, VisibleChangedHandler));
    builder.AddComponentParameter(97, "Title", Lang["customer_additional_add"].Value);
    builder.AddComponentParameter(98, "Width", "25rem");
    builder.AddComponentParameter(99, "Class", "edit-dialog");
    builder.AddComponentParameter(100, "DialogContent", (RenderFragment)(content =>
    {
      content.OpenComponent<CustAddInfoEditComp>(101);
      content.AddComponentParameter(102, "CustAddInfoComp", this);
      content.AddComponentParameter(103, "ActiveAddlInfoDetail", ActiveAddInfo);
      content.AddComponentParameter(104, "AddlInfoDetailsList", AddlInfo);
      content.CloseComponent();
    }));
    builder.CloseComponent();
  }

  private void BuildConfirmDialog(RenderTreeBuilder builder)
  {
    builder.OpenComponent<TelerikDialog>(105);
    builder.AddComponentParameter(106, "Title", Lang["customer_additional_confirm_delete"].Value);
    builder.AddComponentParameter(107, "Width", "25rem");
    builder.AddComponentParameter(108, "Class", "edit-dialog");
    builder.AddComponentParameter(109, "Visible", confirmVisible);
    // Unlike the edit dialogs, this stores the value it is given. Closing the dialog this way
    // leaves the edit dialog closed, while the Cancel button reopens it.
    builder.AddComponentParameter(110, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => { confirmVisible = value; }));
    builder.AddComponentParameter(111, "DialogContent", (RenderFragment)(content =>
    {
      content.OpenElement(112, "span");
      content.AddContent(114, Lang["customer_additional_sure_delete"].Value);
      content.AddContent(115, " ");
      content.AddContent(116, ActiveAddInfo.TypeName);
      content.AddContent(117, " ?");
      content.CloseElement();

      content.OpenElement(119, "div");
      content.AddAttribute(120, "style", "display: grid; grid-template-columns: 1fr 1fr; width: 100%; margin-top: 1rem;");

      content.OpenElement(122, "div");
      content.AddAttribute(123, "style", "grid-column: 1");
      content.OpenComponent<TelerikButton>(125);
      content.AddComponentParameter(126, "ButtonType", ButtonType.Button);
      content.AddComponentParameter(127, "Class", "btn btn-action btn-cancel");
      content.AddComponentParameter(128, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, DeleteCancel));
      content.AddComponentParameter(129, "ChildContent", (RenderFragment)(label => label.AddContent(130, Lang["generic_cancel_label"].Value)));
      content.CloseComponent();
      content.CloseElement();

      content.OpenElement(132, "div");
      content.AddAttribute(133, "style", "grid-column: 2");
      content.OpenComponent<TelerikButton>(135);
      content.AddComponentParameter(136, "ButtonType", ButtonType.Button);
      content.AddComponentParameter(137, "Class", "btn btn-action btn-danger float-end");
      // The lambda reads ActiveAddInfo at click time, not at render time.
      content.AddComponentParameter(138, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => AddlInfoDelete(ActiveAddInfo)));
      content.AddComponentParameter(139, "ChildContent", (RenderFragment)(label => label.AddContent(140, Lang["generic_delete_label"].Value)));
      content.CloseComponent();
      content.CloseElement();

      content.CloseElement();
    }));
    builder.CloseComponent();
  }

  private void BuildChangeLogDialog(RenderTreeBuilder builder)
  {
    builder.OpenComponent<TelerikDialog>(141);
    builder.AddComponentParameter(142, "Width", "45rem");
    builder.AddComponentParameter(143, "Height", "90vh");
    builder.AddComponentParameter(144, "Title", Lang["additional_info"].Value);
    builder.AddComponentParameter(145, "Visible", showChangeLog);
    builder.AddComponentParameter(146, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => { showChangeLog = value; }));
    builder.AddComponentParameter(147, "DialogContent", (RenderFragment)(content =>
    {
      content.OpenComponent<ChangeLogUI>(148);
      content.AddComponentParameter(149, "Topic", ChangeLogTopic.CustomerAdditionalInformation);
      // Safe to dereference only because display is set after Customer is loaded.
      content.AddComponentParameter(150, "RecordId", Customer.Id);
      content.AddComponentParameter(151, "IsAggregate", true);
      content.CloseComponent();
    }));
    builder.CloseComponent();
  }
}
