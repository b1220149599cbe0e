/*
 * Renders a Telerik form that lists a customer's loans in a grid, with a refinance box and a
 * legal-status box on each loan plus two select-all boxes, and saves the choices through
 * ICustomerService. On initialisation each History in the Loans parameter is wrapped in a
 * LoansExtended row whose two flags start false, and then every legal-status flag is set to
 * IsLegal. The select-all getters work out their checked and indeterminate states from those rows
 * on each render, and the ValueChanged handlers write straight into the rows. Saving sends each
 * row in turn and, if no call throws, reports false through ShowLegalDialog; Cancel reports the
 * same without saving.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using CUST = Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Customer.General_Information;
public class CustInfoLegalEditComp : ComponentBase
{
    /// <summary>
    /// Added to every cell's inline style after its grid-column, giving each cell the right border
    /// that separates the columns.
    /// </summary>
    private const string CellStyle = "border-right: 1px solid var(--accent-4); padding: 0 .2rem;";
    /// <summary>
    /// Eight column widths, one for each of the eight cells in the header and in every loan row;
    /// both use this constant so their columns line up, and it must change if the cell count
    /// changes.
    /// </summary>
    private const string GridColumns = "grid-template-columns: 2fr 2fr 1fr 2fr 5fr 2fr 1fr 1fr;";

    [Parameter]
    public List<CUST.History> Loans { get; set; }
    /// <summary>
    /// Rows are built from Loans once, in OnInitializedAsync; the grid, the select-all boxes and
    /// the save all read this list rather than Loans.
    /// </summary>
    public List<LoansExtended> ELoans = new();
    [Parameter]
    public bool IsLegal { get; set; }
    [Parameter]
    public EventCallback<bool> ShowLegalDialog { get; set; }
    [Inject] private ICustomerService CustomerService { get; set; }
    [Inject] private IStringLocalizer<Lang> Lang { get; set; }


    private bool CheckAllAllowRefi { get; set; }
    private bool CheckAllLegalStatus { get; set; }


    protected override Task OnInitializedAsync()
    {
        CheckAllAllowRefi = false;
        CheckAllLegalStatus = false;
        // Loans must not be null here, because a null parameter makes this foreach throw.
        foreach (CUST.History loan in Loans)
        {
            LoansExtended la = new();
            la.internalLoan = loan;
            la.dictionaryCheckAllAllowRefi = false;
            la.dictionaryCheckAllLegalStatus = false;
            ELoans.Add(la);
        }
        // Every legal-status box starts at IsLegal, while the refinance boxes stay unchecked
        // whatever IsLegal is.
        if (IsLegal)
        {
            ValueChangedAllLegal(true);
        }
        else
        {
            ValueChangedAllLegal(false);
        }
        return base.OnInitializedAsync();
    }

    public bool SelectAllValueAllRefi
    {
        // All() is true on an empty list, so with no eligible loans the select-all box shows checked.
        get { return ELoans.Where(x => x.internalLoan.IsEligibleForRefinance).All(x => x.dictionaryCheckAllAllowRefi); }
    }
    public bool SelectAllIndeterminateAllRefi
    {
        // Shown as partly checked when some loans allow refinance but not every eligible loan does;
        // ineligible rows cannot be set, so they do not count toward the checked state.
        get { return ELoans.Any(x => x.dictionaryCheckAllAllowRefi) && SelectAllValueAllRefi is false; }
    }

    public bool SelectAllValueLegalStatus
    {
        // Like the refinance version this is true on an empty list, but here every row counts,
        // because the legal box is enabled for every loan.
        get { return ELoans.All(x => x.dictionaryCheckAllLegalStatus); }
    }
    public bool SelectAllIndeterminateLegalStatus
    {
        get { return ELoans.Any(x => x.dictionaryCheckAllLegalStatus) && SelectAllValueLegalStatus is false; }
    }

    /// <summary>
    /// Only eligible rows change. For example, with three loans of which one is ineligible,
    /// checking select-all sets two flags and leaves the third false, and SelectAllValueAllRefi
    /// ignores that row, so the box still reads checked.
    /// </summary>
    private void ValueChangedAllRefi(bool value)
    {
        ELoans.ForEach(x => {
            if (x.internalLoan.IsEligibleForRefinance)
            {
                x.dictionaryCheckAllAllowRefi = value;
            }
        });
    }
    /// <summary>
    /// Sets every row's legal flag to value; the inequality test only skips rows that already
    /// match, so the result is the same as assigning the value to every row.
    /// </summary>
    private void ValueChangedAllLegal(bool value)
    {
        ELoans.ForEach(x => { if (x.dictionaryCheckAllLegalStatus != value)  x.dictionaryCheckAllLegalStatus = value;  });
    }
    /// <summary>
    /// Every loan is sent, changed or not: checked rows go to legal status and unchecked rows come
    /// out of it, each with its own refinance flag. The calls are awaited one by one.
    /// </summary>
    private async Task OnSave()
    {
        bool isSuccessfullySaved = true;
        try
        {
            foreach (LoansExtended a in ELoans)
            {
                if (a.dictionaryCheckAllLegalStatus == true)
                {
                    await CustomerService.SaveCustomerLoanToLegal(a.internalLoan.HdrId, a.dictionaryCheckAllAllowRefi);
                }
                else
                {
                    await CustomerService.SaveCustomerLoanFromLegal(a.internalLoan.HdrId, a.dictionaryCheckAllAllowRefi);
                }
            }
        }
        catch(Exception ex)
        {
            // A throw from any call ends the loop: loans already sent stay saved, the rest are not
            // sent, and the dialog is left open.
            isSuccessfullySaved = false;
        }
        if (isSuccessfullySaved)
        {
            await ToggleLegalDialog();
        }
    }
    /// <summary>
    /// Hands false to the parent through ShowLegalDialog; what happens next is up to the parent's
    /// handler.
    /// </summary>
    private async Task ToggleLegalDialog()
    {
        await ShowLegalDialog.InvokeAsync(false);
    }
    private void OnCancel()
    {
        // Runs the same callback as a successful save, but makes no service calls.
        ToggleLegalDialog();
    }

    /// <summary>
    /// The form's Model is the raw Loans list, while the fields it shows come from ELoans. The form
    /// items and buttons are passed as render fragments built by the methods below, and a style
    /// block right-aligns the form buttons.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikForm>(0);
        builder.AddComponentParameter(1, "Model", Loans);
        builder.AddComponentParameter(2, "Class", "justify-right");
        builder.AddAttribute(3, "FormItems", (RenderFragment)BuildFormItems);
        builder.AddAttribute(4, "FormButtons", (RenderFragment)BuildFormButtons);
        builder.CloseComponent();
        builder.AddMarkupContent(5, "\r\n\r\n");
        builder.AddMarkupContent(6, "<style>\r\n    .justify-right.k-form .k-form-buttons {\r\n        justify-content: flex-end;\r\n    }\r\n</style>");
    }

    private void BuildFormItems(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", "width:100%;");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "component");

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "component-title-details");
        builder.AddAttribute(6, "style", "display: grid; " + GridColumns + " background-color: var(--color-1); color: white; font-size: 12px;");
        // Header labels come from the localizer and sit in the same eight column positions as each
        // loan row.
        AddGridCell(builder, 7, 1, Lang["Loan ID"].Value);
        AddGridCell(builder, 8, 2, Lang["Balance"].Value);
        AddGridCell(builder, 9, 3, Lang["Status"].Value);
        AddGridCell(builder, 10, 4, Lang["Origination Date"].Value);
        AddGridCell(builder, 11, 5, Lang["Product Name"].Value);
        AddGridCell(builder, 12, 6, Lang["VIN"].Value);
        AddGridCell(builder, 13, 7, Lang["Allow Refinance"].Value);
        AddGridCell(builder, 14, 8, Lang["Legal Status"].Value);
        builder.CloseElement();

        // Each pass through the loop reuses the same sequence numbers, so Blazor matches the
        // rendered rows to the list by their position.
        foreach (LoansExtended item in ELoans)
        {
            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "class", "component-item-details");
            builder.AddAttribute(17, "style", "font-size:12px; display:grid; " + GridColumns);
            AddGridCell(builder, 18, 1, item.internalLoan.LoanId);
            AddGridCell(builder, 19, 2, item.internalLoan.Balance);
            AddGridCell(builder, 20, 3, item.internalLoan.Status);
            AddGridCell(builder, 21, 4, item.internalLoan.OrigDate);
            AddGridCell(builder, 22, 5, item.internalLoan.LoanModelName);
            AddGridCell(builder, 23, 6, item.internalLoan.VtTransId);
            // The refinance box is enabled only for eligible loans; the lambdas capture this row's
            // item, so each checkbox writes to its own row.
            AddCheckBoxCell(builder, 24, 7, item.internalLoan.IsEligibleForRefinance, item.dictionaryCheckAllAllowRefi,
                value => item.dictionaryCheckAllAllowRefi = value, () => item.dictionaryCheckAllAllowRefi);
            // Legal status can be edited on every loan, so enabled is passed as true.
            AddCheckBoxCell(builder, 25, 8, true, item.dictionaryCheckAllLegalStatus,
                value => item.dictionaryCheckAllLegalStatus = value, () => item.dictionaryCheckAllLegalStatus);
            builder.CloseElement();
        }
        builder.CloseElement();

        builder.OpenElement(26, "div");
        builder.AddAttribute(27, "class", "container");
        builder.AddAttribute(28, "style", "width: 100%;");
        builder.AddAttribute(29, "align", "right");

        builder.OpenComponent<TelerikCheckBox<bool>>(30);
        builder.AddComponentParameter(31, "Id", "SelectAllValueRefi");
        // Value comes from the computed getter and ValueChanged goes to the bulk setter, so the
        // box keeps no state of its own and its state is worked out again from the rows on each
        // render.
        builder.AddComponentParameter(32, "Value", SelectAllValueAllRefi);
        builder.AddComponentParameter(33, "ValueExpression", (Expression<Func<bool>>)(() => SelectAllValueAllRefi));
        builder.AddComponentParameter(34, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => ValueChangedAllRefi(value)));
        builder.AddComponentParameter(35, "Indeterminate", SelectAllIndeterminateAllRefi);
        builder.CloseComponent();
        builder.AddMarkupContent(36, "\r\n");
        builder.AddMarkupContent(37, "<label for=\"inputCheckAllAllowRefi\" style=\"color: #c8c3bc; padding-right: 3em;\">Select All Allow Refi</label>\r\n");

        builder.OpenComponent<TelerikCheckBox<bool>>(38);
        builder.AddComponentParameter(39, "Id", "SelectAllValueLegalStatus");
        builder.AddComponentParameter(40, "Value", SelectAllValueLegalStatus);
        builder.AddComponentParameter(41, "ValueExpression", (Expression<Func<bool>>)(() => SelectAllValueLegalStatus));
        builder.AddComponentParameter(42, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => ValueChangedAllLegal(value)));
        builder.AddComponentParameter(43, "Indeterminate", SelectAllIndeterminateLegalStatus);
        builder.CloseComponent();
        builder.AddMarkupContent(44, "\r\n");
        builder.AddMarkupContent(45, "<label for=\"inputCheckAllLegalStatus\" style=\"color: #c8c3bc; padding-right: 3em;\">Select All Legal Status</label>");

        builder.CloseElement();
        builder.CloseElement();
    }

    private void BuildFormButtons(RenderTreeBuilder builder)
    {
        builder.OpenComponent<TelerikButton>(0);
        // The Submit button's OnClick runs OnSave directly.
        builder.AddComponentParameter(1, "ButtonType", ButtonType.Submit);
        builder.AddComponentParameter(2, "Class", "btn btn-action btn-primary");
        builder.AddComponentParameter(3, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnSave));
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(content => content.AddContent(0, Lang["generic_save_label"].Value)));
        builder.CloseComponent();
        builder.AddMarkupContent(5, "\r\n");
        builder.OpenComponent<TelerikButton>(6);
        builder.AddComponentParameter(7, "ButtonType", ButtonType.Button);
        builder.AddComponentParameter(8, "Class", "btn btn-action btn-primary");
        builder.AddComponentParameter(9, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnCancel));
        builder.AddAttribute(10, "ChildContent", (RenderFragment)(content => content.AddContent(0, Lang["generic_cancel_label"].Value)));
        builder.CloseComponent();
    }

    /// <summary>
    /// OpenRegion gives each call its own sequence space, so the inner numbers 0 to 3 can repeat
    /// across cells without clashing, while the outer sequence must differ at each call site.
    /// Values that are not strings, such as Balance and OrigDate, show as their default string
    /// form.
    /// </summary>
    private static void AddGridCell(RenderTreeBuilder builder, int sequence, int column, object content)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", $"grid-column: {column}; {CellStyle}");
        builder.OpenElement(2, "span");
        builder.AddContent(3, content);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// value and setValue carry the box's state, valueExpression identifies the bound field for the
    /// checkbox, and passing false for enabled shows the box but does not let the user change it.
    /// </summary>
    private void AddCheckBoxCell(RenderTreeBuilder builder, int sequence, int column, bool enabled, bool value,
        Action<bool> setValue, Expression<Func<bool>> valueExpression)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", $"grid-column: {column}; {CellStyle}");
        builder.OpenComponent<TelerikCheckBox<bool>>(2);
        builder.AddComponentParameter(3, "Enabled", enabled);
        builder.AddComponentParameter(4, "Value", value);
        builder.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<bool>(this, setValue));
        builder.AddComponentParameter(6, "ValueExpression", valueExpression);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseRegion();
    }
}

/// <summary>
/// One grid row, made of a loan and its two checkbox states, both starting false; the component
/// replaces the default internalLoan with the real loan when it builds the rows.
/// </summary>
public class LoansExtended
{
    public CUST.History internalLoan = new();
    public bool dictionaryCheckAllAllowRefi = false;
    public bool dictionaryCheckAllLegalStatus = false;
}
