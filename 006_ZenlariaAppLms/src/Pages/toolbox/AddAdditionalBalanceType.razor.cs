/*
 * Routes to a page that lists additional balance types from the system service and lets a user
 * delete them or add a new one. OnInitializedAsync shows the page only when the current user's
 * logon name ends with a fixed domain suffix, loading the list and setting display; otherwise
 * nothing renders. Delete and Create each call the service and then reload the full list. The
 * render tree wires Telerik buttons and a bound text box to those methods.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Telerik.Blazor.Components;
using Telerik.FontIcons;

using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Loan;

namespace Zenlaria.App.Lms.Pages.toolbox;

[Route("/toolbox/balance-types")]
public class AddAdditionalBalanceType : ComponentBase
{
	/// <summary>
	/// Added to each rendered element so that scoped CSS rules for this component match.
	/// </summary>
	private const string ScopeAttribute = "b-4amm8cueay";

	private bool display = false;
	private string newType = string.Empty;
	private List<AdditionalBalanceType> balanceTypes = new List<AdditionalBalanceType>();

	[Inject]
	private IUserService UserService { get; set; }
	[Inject]
	private ISystemService SystemService { get; set; }

	protected override async Task OnInitializedAsync()
	{
		var user = await this.UserService.GetUser();
		if (!user.LogonName.EndsWith("@vendor-staff.example"))
		{
			// Returning early leaves display false and balanceTypes empty, so BuildRenderTree
			// emits nothing.
			return;
		}
		this.balanceTypes = (await this.SystemService.GetAdditionalBalanceTypes()).ToList();
		this.display = true;
		await base.OnInitializedAsync();
	}

	private async Task Delete(uint typeId)
	{
		await this.SystemService.DeleteAdditionalBalanceType(typeId);
		// Reloading instead of removing locally keeps the list matching the service's state.
		this.balanceTypes = (await this.SystemService.GetAdditionalBalanceTypes()).ToList();
	}

	private async Task Create(string balanceType)
	{
		// Null, empty or whitespace-only input is ignored without calling the service.
		if(string.IsNullOrWhiteSpace(balanceType)){
			return;
		}
		await this.SystemService.CreateAdditionalBalanceType(balanceType);
		this.balanceTypes = (await this.SystemService.GetAdditionalBalanceTypes()).ToList();
		// Clearing the field empties the bound text box on the next render.
		this.newType = string.Empty;
		
	}

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		if (!this.display)
		{
			return;
		}

		builder.OpenElement(0, "div");
		builder.AddAttribute(1, "class", "component");
		builder.AddAttribute(2, ScopeAttribute);
		builder.AddMarkupContent(3, "<h3 " + ScopeAttribute + ">Additional Balance Types</h3>");

		foreach (var item in this.balanceTypes)
		{
			builder.OpenElement(4, "div");
			builder.AddAttribute(5, "class", "balance-type-item");
			builder.AddAttribute(6, ScopeAttribute);
			builder.AddContent(7, item.BalanceType);
			builder.AddMarkupContent(8, "\r\n                ");
			builder.OpenComponent<TelerikButton>(9);
			builder.AddComponentParameter(10, "Icon", (object)FontIcon.Trash);
			// The foreach variable is fresh on each iteration, so each button's lambda deletes its
			// own item's Id; creating the callback with this as receiver re-renders the component
			// after the handler finishes.
			builder.AddComponentParameter(11, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => this.Delete(item.Id)));
			builder.CloseComponent();
			builder.CloseElement();
		}

		builder.AddMarkupContent(12, "\r\n        Add Item:\r\n        ");
		builder.OpenElement(13, "div");
		builder.AddAttribute(14, "class", "balance-type-add");
		builder.AddAttribute(15, ScopeAttribute);

		builder.OpenComponent<TelerikTextBox>(16);
		builder.AddComponentParameter(17, "Value", this.newType);
		builder.AddComponentParameter(18, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => this.newType = value));
		// ValueExpression gives the text box the bound member, alongside ValueChanged, which
		// writes typed text back into newType.
		builder.AddComponentParameter(19, "ValueExpression", (Expression<Func<string>>)(() => this.newType));
		builder.CloseComponent();

		builder.AddMarkupContent(20, "\r\n            ");
		builder.OpenComponent<TelerikButton>(21);
		builder.AddComponentParameter(22, "Icon", (object)FontIcon.Plus);
		builder.AddComponentParameter(23, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => this.Create(this.newType)));
		builder.CloseComponent();

		builder.CloseElement();
		builder.CloseElement();
	}
}
