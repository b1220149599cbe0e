/*
 * Navigation menu for customers: on start-up it reads a central servicing rule and a feature flag
 * that decide which menu entries are enabled, and it passes chosen URLs to the parent through
 * UrlChanged.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration.Rules;

namespace Zenlaria.App.Components.Navigation;
public partial class CustomerComp: ComponentBase
{
	[Parameter]
	public EventCallback<string> UrlChanged { get; set; }
	[Parameter]
	public List<RecentCustomer> RecentCustomers { get; set; }

	[Inject]
	private IStringLocalizer<Lang> Lang { get; set; }
	[Inject]
	private ISystemProvider SystemProvider { get; set; }
	[Inject]
	private IRulesService RulesService { get; set; }

	private bool newCustomerPageEnabled;
	private bool centralServicingEnabled;

	protected override async Task OnInitializedAsync()
	{
		// One rule is requested, so First() reads its value; an empty result would throw.
		var rules = await RulesService.GetRuleValues(new() { Rule.SystemRuleEnableCentralServicingUiElements }, 0, 0, false);
		centralServicingEnabled = rules.First().Boolean();

		// The enum value is cast to int for the provider call.
		newCustomerPageEnabled = await SystemProvider.GetFeatureFlag((int)Zenlaria.Shared.Api.Models.System.FeatureFlagType.BlazorCustomerPage);
	}


	private void ChangeUrl(string url)
	{
		// Unlike the search component, this does not hide anything after navigating.
		UrlChanged.InvokeAsync(url);
	}
}
