/*
 * Renders a centered, pipe-separated line of employer details inside HeaderUI. OnInitializedAsync
 * decides which details appear, using the component's DisplayDetails when it has entries and
 * otherwise every CustomerEmployerHeaderList value. BuildRenderTree then hands BuildDetails to
 * HeaderUI as its child content.
 */
using Zenlaria.Lms.Api.Enumeration.Customer;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Microsoft.AspNetCore.Components.Rendering;
using Zenlaria.App.Components.ResourceFiles;

namespace Zenlaria.App.Components.Workflow.Components.Headers;

/// <summary>
/// UI Component for viewing customer employer header.
/// </summary>
public class CustomerEmployerHeaderUI : WorkflowComponentUIBase<CustomerEmployerHeader>
{
	/// <summary>
	/// Keys are enum member names and values are their integers; rendering reads only the values
	/// and casts them back to the enum.
	/// </summary>
	private Dictionary<string, int> displayDetails = new Dictionary<string, int>();

	[Inject] protected IStringLocalizer<Lang> ZenlariaLocalizer { get; set; } = null!;

	/// <inheritdoc />
	protected override async Task OnInitializedAsync()
	{
		if (this.Component?.DisplayDetails != null && this.Component?.DisplayDetails.Count > 0)
		{
			// Assigns the component's own dictionary instance, so later edits to it are seen here.
			displayDetails = this.Component.DisplayDetails;
		}
		else
		{
			foreach (CustomerEmployerHeaderList item in Enum.GetValues(typeof(CustomerEmployerHeaderList)))
			{
				displayDetails.Add(Enum.GetName(typeof(CustomerEmployerHeaderList), item)!, (int)item);
			}
		}
		await base.OnInitializedAsync();
	}

	/// <inheritdoc />
	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.OpenComponent<HeaderUI>(0);
		builder.AddAttribute(1, "ChildContent", (RenderFragment)this.BuildDetails);
		builder.CloseComponent();
	}

	/// <summary>
	/// Renders the selected employer details, separated by a pipe.
	/// </summary>
	private void BuildDetails(RenderTreeBuilder builder)
	{
		builder.OpenElement(0, "div");
		builder.AddAttribute(1, "class", "text-center");
		if (this.Component != null)
		{
			var index = 0;
			foreach (var detail in displayDetails)
			{
				// The index counts every entry, including ones that end up writing nothing, so the
				// separator is placed before each entry after the first whether or not that entry
				// renders.
				if (index++ != 0)
				{
					builder.AddContent(2, " | ");
				}

				// A value that matches no case writes nothing.
				switch ((CustomerEmployerHeaderList)detail.Value)
				{
					case CustomerEmployerHeaderList.EmployerName:
						builder.AddContent(3, $"{ZenlariaLocalizer["customer_emp_employer"]}: {this.Component.EmployerName}");
						break;
					case CustomerEmployerHeaderList.IncomeType:
						if (this.Component.IncomeType.HasValue)
						{
							builder.AddContent(4, $"{ZenlariaLocalizer["customer_emp_income_type"]}: {ZenlariaLocalizer[EnumerationExtensions.GetDescription(this.Component.IncomeType.Value)]}");
						}
						break;
					case CustomerEmployerHeaderList.PayFrquency:
						if (!string.IsNullOrWhiteSpace(this.Component.PayfrequencyName))
						{
							builder.AddContent(5, $"{ZenlariaLocalizer["customer_emp_pay_frequency"]}: {this.Component.PayfrequencyName}");
						}
						break;
					case CustomerEmployerHeaderList.PayAmount:
						if (this.Component.PayAmount.HasValue)
						{
							// "C2" formats as currency with two decimals in CurrencyCulture; for
							// example 1234.5 under en-US gives "$1,234.50".
							builder.AddContent(6, $"{ZenlariaLocalizer["customer_emp_pay_amount"]}: {this.Component.PayAmount.Value.ToString("C2", CurrencyCulture)}");
						}
						break;
					case CustomerEmployerHeaderList.LastPayDate:
						if (this.Component.LastPayDate.HasValue)
						{
							// The short date pattern comes from the current culture, not from
							// CurrencyCulture.
							builder.AddContent(7, $"{ZenlariaLocalizer["customer_emp_last_pay_date"]}: {this.Component.LastPayDate.Value.ToShortDateString()}");
						}
						break;
				}
			}
		}
		builder.CloseElement();
	}
}
