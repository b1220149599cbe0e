/*
 * Blazor component that loads a customer and the lookup data for a new loan application, shows a
 * loader until that load finishes, then renders a Telerik form bound to the shared
 * ApplicationContext. Input controls write straight into ApplicationContext through their
 * ValueChanged callbacks, so the parent that passes the context sees the edits. Both buttons
 * follow the same path: tell the parent through OnShowHideModal, create the application through
 * the provider, then hand the result to OnApplicationSubmitted. A failure hides the loader again
 * and is reported through NotificationMessagingHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Messaging;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Navigation;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration;
using Zenlaria.Lms.Api.Enumeration.Notification;
using Zenlaria.Shared.Api.Models.Actions;
using Zenlaria.Shared.Api.Models.Application.V2;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Components.Customer.Actions;

public class CustNewAppComp : ComponentBase
{

	[Parameter] public NotificationHandler NotificationMessagingHandler { get; set; }

    [Parameter]
    public CustomerModel Customer { get; set; }

    [Parameter]
	public EventCallback<ApplicationInitialSubmitResponseModel> OnApplicationSubmitted { get; set; }

	[Parameter]
    public EventCallback<NewApplicationResponse> OnShowHideModal { get; set; }

	/// <summary>
	/// Must be set by the parent before initialization. OnInitializedAsync writes
	/// StoreLoanModelInfos into it, and the render reads PurposeOfLoan.OptionItemId, LoanAmount and
	/// Notes from it, so a null context or a null PurposeOfLoan throws.
	/// </summary>
	[Parameter] public NewApplicationContext ApplicationContext { get; set; }

	/// <summary>
	/// Fed to the purpose dropdown, which shows each item's Item text and stores its OptionItemId.
	/// </summary>
	public OptionItem[] PurposesOfLoan { get; set; }

    List<StateModel> StateModels { get; set; }

    /// <summary>
    /// Bound two-way to the loan type dropdown, whose keys come from ModelsDictionary.
    /// </summary>
    int SelectedLoanType { get; set; }

    /// <summary>
    /// Loan class types offered by the customer's store, mapped to their display text. It stays
    /// empty until the store lookup runs.
    /// </summary>
    Dictionary<LoanClassType, string> ModelsDictionary { get; set; } = new Dictionary<LoanClassType, string>();

    public TelerikNotification ErrorNotificationComponent { get; set; } = new TelerikNotification();

	List<EmployerDetail> Employers { get; set; } = new List<EmployerDetail>();

    [Inject] private ISystemService SystemService { get; set; }
	[Inject] private ILoanProvider LoanProvider { get; set; }
	[Inject] private IStringLocalizer<Lang> Lang { get; set; }
    [Inject] private ICustomerService CustomerService { get; set; }
    [Inject] private ILoanApplicationProvider ApplicationProvider { get; set; }
    /// <summary>
    /// Starts true so the first render shows the loader instead of the form. OnInitializedAsync
    /// clears it only after every lookup succeeds, so a failed load leaves the loader on screen.
    /// </summary>
    bool IsBusy { get; set; } = true;

    /// <summary>
    /// The customer's name, a formatted SSN when present, and a pay frequency are appended to this
    /// during initialization. The result is shown in bold at the top of the form.
    /// </summary>
    string SubTitle { get; set; } = "New Loan Application for ";

	protected override async Task OnInitializedAsync()
	{
		try
		{
            // The service result replaces any Customer passed in as a parameter, so later steps
            // and the submit use this fetched record.
            Customer = await CustomerService.GetCustomer(false);
            var statesResponse = await SystemService.GetStates();
            StateModels = statesResponse;

            var purposesOfLoadResp = await SystemService.GetOptionItem(OptionClass.PurposeOfLoan);
            PurposesOfLoan = purposesOfLoadResp;

            // A null customer, or a StoreId of zero or less, skips the loan model lookup and leaves
            // ModelsDictionary empty.
            if (Customer != null && Customer.StoreId > 0)
            {
                // Stored on the shared context as well as used below, so the parent can also read
                // the store's loan models.
                ApplicationContext.StoreLoanModelInfos = await LoanProvider.GetLoanModelsForStore(Customer.StoreId);

                // Distinct drops repeated type/description pairs. A type that appears with two
                // different descriptions keeps only its first description.
                ModelsDictionary = ApplicationContext.StoreLoanModelInfos.Select(x => new KeyValuePair<LoanClassType, string>(x.LoanClassType, x.LoanClassTypeDetailDesc)).Distinct().GroupBy(x => x.Key).ToDictionary(g => g.Key, g => g.First().Value);
            }

            if (Customer != null)
            {
                if (Customer.Ssn != null)
                {
                    // Ssn must have at least five characters for the second Insert to stay in
                    // range. Example: 123456789 becomes 123-456789, then 123-45-6789.
                    SubTitle += $" {Customer.FirstName} {Customer.LastName} ({Customer.Ssn.Insert(3, "-").Insert(6, "-")})";
                }
                else
                {

                    SubTitle += Customer.FirstName + " " + Customer.LastName;

                }
            }

			if (Employers != null)
			{
				// IsActive ?? true keeps employers whose flag is unset, and only an explicit false
				// drops one.
				Employers = Employers.Where(employer => employer.IsActive ?? true).ToList();

				if (Employers.Count > 0)
				{
					// Only the first remaining employer's pay frequency is shown.
					SubTitle += " (Pay Frequency: " + Employers?.FirstOrDefault()?.PayFreqName + ")";
				}
            }


            // Clearing IsBusy and calling StateHasChanged swaps the loader for the form.
            IsBusy = false;
            StateHasChanged();
        }
		catch(Exception ex)
		{
			// The rethrown exception keeps only the message, not the original type or stack trace,
			// and IsBusy stays true.
			throw new Exception(ex.Message);
		}
	}

    /// <summary>
    /// async void, so exceptions after the first await cannot be awaited by the click handler. The
    /// modal is told to hide before the submit starts. A failed submit hides the loader, brings the
    /// modal back and shows the error.
    /// </summary>
    private async void SubmitApplicationForReview()
	{
		var applicationResponse = new NewApplicationResponse();

		try
		{
            // The same response object carries the context to the parent with Show, and is reused
            // in the catch with Hide.
            applicationResponse.ResponseApplicationContext = ApplicationContext;
            applicationResponse.ShowHide = LoaderAction.Show;

            await OnShowHideModal.InvokeAsync(applicationResponse);

            // Exceptions from the amount conversion, the create call or OnApplicationSubmitted all
            // land in the catch below.
            await SendInitialSubmit();
        }
        catch (Exception ex)
		{
			applicationResponse.ShowHide = LoaderAction.Hide;
			await OnShowHideModal.InvokeAsync(applicationResponse);
			NotificationMessagingHandler.ShowError(ex);
		}
	}

	/// <summary>
	/// Runs the same show, submit and hide-on-failure steps as SubmitApplicationForReview.
	/// </summary>
	private async void SubmitAndPrintApplication()
	{
		try
		{
            var applicationResponse = new NewApplicationResponse();

            try
            {
                applicationResponse.ResponseApplicationContext = ApplicationContext;
                applicationResponse.ShowHide = LoaderAction.Show;

                await OnShowHideModal.InvokeAsync(applicationResponse);

                await SendInitialSubmit();
            }
            catch (Exception ex)
            {
                applicationResponse.ShowHide = LoaderAction.Hide;
                await OnShowHideModal.InvokeAsync(applicationResponse);
                NotificationMessagingHandler.ShowError(ex);
            }
        }
        catch (Exception ex)
		{
			// Reached only if the inner catch itself throws, for example from the hide callback or
			// ShowError. Because the method is async void, this exception is not returned to the
			// click handler.
			throw new Exception(ex.Message);
		}
	}

	private void HandleValidSubmit()
	{
        
	}

	private void HandleInvalidSubmit()
	{
	}

	private async Task SendInitialSubmit()
	{
		// Empty text becomes 0. Other text goes through Convert.ToDecimal with the current
		// culture, so null also gives 0, while non-numeric text throws FormatException outside the
		// try below and reaches the caller unwrapped. Example: "2500" gives 2500m.
		decimal loanAmount = ApplicationContext.LoanAmount == string.Empty ? 0 : Convert.ToDecimal(ApplicationContext.LoanAmount);

		try
		{
            // Uses the fetched customer's Id and StoreId and the selected purpose id, so a null
            // Customer here throws.
            var result = await ApplicationProvider.CreateApplicationForLmsUser(Customer.Id, Customer.StoreId, ApplicationContext.PurposeOfLoan.OptionItemId, loanAmount);

            await OnApplicationSubmitted.InvokeAsync(result);
        }
        catch (Exception ex)
		{
			throw new Exception(ex.Message);
		}
    }

    /// <summary>
    /// Sequence numbers are fixed per source position so that Blazor's diff can match frames
    /// between renders. A new frame needs its own unused number, and existing numbers should not be
    /// shifted.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Styles for the form width, the note text area and the amount box, emitted ahead of the
        // layout.
        builder.AddMarkupContent(0, "<style>\n\t.form-wrapper {\n\t\twidth: 250px;\n\t}\n\t\t.form-wrapper .k-textarea > textarea {\n\t\t\tmax-height: 550px;\n\t\t}\n\n\t.custom-textarea-class {\n\t\twidth: 500px;\n\t\theight: 150px;\n\t}\n\n\t.loan-amount-class {\n\t\twidth: 200px;\n\t}\n</style>\n");
        builder.OpenComponent<LayoutView>(1);
        builder.AddAttribute(2, "Layout", typeof(ComponentBaseLayout));
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(content =>
        {
            // While IsBusy is true only the loader and its message render, and the form is not
            // built at all.
            if (!IsBusy)
            {
                content.OpenComponent<TelerikForm>(4);
                content.AddAttribute(5, "Model", ApplicationContext);
                content.AddAttribute(6, "Class", "form");
                // Both buttons below use ButtonType.Button, so neither submits the form or reaches
                // these handlers.
                content.AddAttribute(7, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
                content.AddAttribute(8, "OnInvalidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleInvalidSubmit));
                content.AddAttribute(9, "FormItems", (RenderFragment)(items =>
                {
                    items.OpenComponent<FormItem>(10);
                    items.AddAttribute(11, "Template", (RenderFragment)(template =>
                    {
                        template.OpenElement(12, "label");
                        template.AddAttribute(13, "style", "font-weight:bold");
                        template.AddContent(14, SubTitle);
                        template.CloseElement();
                    }));
                    items.CloseComponent();

                    items.OpenComponent<FormItem>(15);
                    items.AddAttribute(16, "Template", (RenderFragment)(template =>
                    {
                        template.OpenElement(17, "div");
                        template.AddAttribute(18, "class", "component-title");
                        template.OpenElement(19, "label");
                        template.AddAttribute(20, "style", "color :white");
                        template.AddContent(21, Lang["loan_application_info_title"].Value);
                        template.CloseElement();
                        template.CloseElement();
                    }));
                    items.CloseComponent();

                    items.OpenComponent<FormItem>(22);
                    items.AddAttribute(23, "Template", (RenderFragment)(template =>
                    {
                        template.OpenElement(24, "label");
                        template.AddAttribute(25, "for", "purpose");
                        template.AddAttribute(26, "class", "k-label k-form-label");
                        template.AddContent(27, Lang["purpose_of_loan"].Value);
                        template.CloseElement();
                        template.AddMarkupContent(28, "\n");
                        template.OpenComponent<TelerikDropDownList<OptionItem, uint>>(29);
                        template.AddAttribute(30, "Id", "purpose");
                        template.AddAttribute(31, "Data", PurposesOfLoan);
                        template.AddAttribute(32, "TextField", "Item");
                        template.AddAttribute(33, "ValueField", "OptionItemId");
                        template.AddAttribute(34, "Width", "200px");
                        // Value, ValueChanged and ValueExpression together form a two-way binding.
                        // ValueExpression names the field for the form's validation.
                        template.AddAttribute(35, "Value", ApplicationContext.PurposeOfLoan.OptionItemId);
                        template.AddAttribute(36, "ValueChanged", EventCallback.Factory.Create<uint>(this, value => ApplicationContext.PurposeOfLoan.OptionItemId = value));
                        template.AddAttribute(37, "ValueExpression", (Expression<Func<uint>>)(() => ApplicationContext.PurposeOfLoan.OptionItemId));
                        template.AddAttribute(38, "DropDownListSettings", (RenderFragment)(settings =>
                        {
                            settings.OpenComponent<DropDownListPopupSettings>(39);
                            settings.AddAttribute(40, "Height", "auto");
                            settings.CloseComponent();
                        }));
                        template.CloseComponent();
                    }));
                    items.CloseComponent();

                    items.OpenComponent<FormItem>(41);
                    items.AddAttribute(42, "Template", (RenderFragment)(template =>
                    {
                        template.OpenElement(43, "label");
                        template.AddAttribute(44, "for", "type");
                        template.AddAttribute(45, "class", "k-label k-form-label");
                        template.AddContent(46, Lang["loan_type"].Value);
                        template.CloseElement();
                        template.AddMarkupContent(47, "\n");
                        // Data is the dictionary itself, so each entry is a KeyValuePair whose Key
                        // is the selected value and whose Value is the shown text.
                        template.OpenComponent<TelerikDropDownList<KeyValuePair<LoanClassType, string>, int>>(48);
                        template.AddAttribute(49, "Id", "type");
                        template.AddAttribute(50, "Data", ModelsDictionary);
                        template.AddAttribute(51, "TextField", "Value");
                        template.AddAttribute(52, "ValueField", "Key");
                        template.AddAttribute(53, "Width", "200px");
                        template.AddAttribute(54, "Value", SelectedLoanType);
                        template.AddAttribute(55, "ValueChanged", EventCallback.Factory.Create<int>(this, value => SelectedLoanType = value));
                        template.AddAttribute(56, "ValueExpression", (Expression<Func<int>>)(() => SelectedLoanType));
                        template.AddAttribute(57, "DropDownListSettings", (RenderFragment)(settings =>
                        {
                            settings.OpenComponent<DropDownListPopupSettings>(58);
                            settings.AddAttribute(59, "Height", "auto");
                            settings.CloseComponent();
                        }));
                        template.CloseComponent();
                    }));
                    items.CloseComponent();

                    items.OpenComponent<FormItem>(60);
                    items.AddAttribute(61, "Template", (RenderFragment)(template =>
                    {
                        template.OpenElement(62, "label");
                        template.AddAttribute(63, "for", "loan_amount");
                        template.AddAttribute(64, "class", "k-label k-form-label");
                        template.AddContent(65, Lang["loan_amount"].Value);
                        template.CloseElement();
                        template.AddMarkupContent(66, "\n");
                        template.OpenComponent<TelerikTextBox>(67);
                        template.AddAttribute(68, "Id", "loan_amount");
                        template.AddAttribute(69, "class", "loan-amount-class");
                        // LoanAmount is kept as text and converted to decimal only in
                        // SendInitialSubmit.
                        template.AddAttribute(70, "Value", ApplicationContext.LoanAmount);
                        template.AddAttribute(71, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ApplicationContext.LoanAmount = value));
                        template.AddAttribute(72, "ValueExpression", (Expression<Func<string>>)(() => ApplicationContext.LoanAmount));
                        template.CloseComponent();
                    }));
                    items.CloseComponent();

                    items.OpenComponent<FormItem>(73);
                    items.AddAttribute(74, "Template", (RenderFragment)(template =>
                    {
                        template.OpenElement(75, "div");
                        template.OpenElement(76, "label");
                        template.AddAttribute(77, "class", "k-label k-form-label");
                        template.AddContent(78, Lang["appointment_note_label"].Value);
                        template.CloseElement();
                        template.CloseElement();
                        template.AddMarkupContent(79, "\n");
                        template.OpenElement(80, "div");
                        template.AddAttribute(81, "class", "k-form-field");
                        template.OpenElement(82, "div");
                        template.AddAttribute(83, "class", "k-form-field-wrap");
                        template.OpenComponent<TelerikTextArea>(84);
                        template.AddAttribute(85, "class", "custom-textarea-class");
                        template.AddAttribute(86, "Id", "note");
                        template.AddAttribute(87, "Value", ApplicationContext.Notes);
                        template.AddAttribute(88, "ValueChanged", EventCallback.Factory.Create<string>(this, value => ApplicationContext.Notes = value));
                        template.AddAttribute(89, "ValueExpression", (Expression<Func<string>>)(() => ApplicationContext.Notes));
                        template.CloseComponent();
                        template.CloseElement();
                        template.CloseElement();
                    }));
                    items.CloseComponent();

                    items.OpenComponent<FormItem>(90);
                    items.AddAttribute(91, "Template", (RenderFragment)(template =>
                    {
                        template.OpenElement(92, "div");
                        template.AddAttribute(93, "style", "margin-top: 2rem;");

                        template.OpenComponent<TelerikButton>(94);
                        template.AddAttribute(95, "ButtonType", ButtonType.Button);
                        template.AddAttribute(96, "class", "btn btn-primary");
                        // The async void handler is wrapped into an EventCallback, and the
                        // callback does not wait for the submit to finish.
                        template.AddAttribute(97, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SubmitApplicationForReview));
                        template.AddAttribute(98, "FillMode", "solid");
                        template.AddAttribute(99, "ChildContent", (RenderFragment)(label => label.AddContent(100, Lang["submit_app_for_review"].Value)));
                        template.CloseComponent();

                        template.AddMarkupContent(101, "\n");

                        template.OpenComponent<TelerikButton>(102);
                        template.AddAttribute(103, "ButtonType", ButtonType.Button);
                        template.AddAttribute(104, "class", "btn btn-primary");
                        template.AddAttribute(105, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SubmitAndPrintApplication));
                        template.AddAttribute(106, "FillMode", "solid");
                        template.AddAttribute(107, "ChildContent", (RenderFragment)(label => label.AddContent(108, Lang["submit_and_print_app"].Value)));
                        template.CloseComponent();

                        template.CloseElement();
                    }));
                    items.CloseComponent();
                }));
                // An empty fragment replaces the form's default buttons, leaving the two buttons
                // above as the only actions.
                content.AddAttribute(109, "FormButtons", (RenderFragment)(buttons => { }));
                content.CloseComponent();
            }
            else
            {
                content.OpenComponent<ZenlariaLoader>(110);
                content.CloseComponent();
                content.AddMarkupContent(111, "\n");
                content.AddMarkupContent(112, "<div style=\"text-align: center; color: black; font-weight :bold; margin-top: 1rem;\"><span>Data Loading,Please Wait.......</span></div>");
            }
        }));
        builder.CloseComponent();
    }
}
