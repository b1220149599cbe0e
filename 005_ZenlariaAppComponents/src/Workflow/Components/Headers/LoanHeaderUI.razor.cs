/*
 * Builds a single-line loan summary once, during initialization. The fields to show come from the
 * component's DisplayDetails, or from every LoanHeaderList member when that map is missing or
 * empty. GetHeaderText then appends a localized label and value for each field into
 * LoanHeaderText, separating fields with pipes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Loan.Enumeration;
using Zenlaria.Lms.Api.Workflow.ComponentWorkflow.Components;
using Zenlaria.Shared.Api.Models;

namespace Zenlaria.App.Components.Workflow.Components.Headers;



public partial class LoanHeaderUI : WorkflowComponentUIBase<LoanHeader>
{
    [Inject] public Microsoft.Extensions.Localization.IStringLocalizer<ResourceFiles.Lang> ZenlariaLocalizer { get; set; }

    private string LoanHeaderText { get; set; } = string.Empty;

    protected override async Task OnInitializedAsync()
    {
        // GetHeaderText appends rather than assigns, so the text is cleared first.
        LoanHeaderText = string.Empty;
        
        Dictionary<string, int> displayDetails = new Dictionary<string, int>();
        
        if(Component?.DisplayDetails != null && Component?.DisplayDetails.Count > 0)
        {
            displayDetails = Component.DisplayDetails;
        }
        else
        {
            var enumType = typeof(LoanHeaderList);
            // Each enum member becomes a name-to-value entry, so the fallback shows every field.
            foreach (int value in Enum.GetValues(enumType))
            {
                displayDetails.Add(Enum.GetName(enumType, value), value);
            }
        }
        
        GetHeaderText(displayDetails);
        
        await base.OnInitializedAsync();
    }

    private string GetHeaderText(Dictionary<string, int> displayDetails)
    {
        int count = 0;
        foreach (var item in displayDetails)
        {
            // The member's description serves as the localization key for the label.
            var value = ((LoanHeaderList)item.Value).GetDescription();
            LoanHeaderText += ZenlariaLocalizer[value] + ": ";
            switch (item.Value)
            {
                case (int)LoanHeaderList.LoanId:
                    LoanHeaderText += Component.PublicLoanId ?? "N/A";
                    break;
                case (int)LoanHeaderList.LoanAmount:
                    // The "0.00" format keeps two decimals, so 1500 renders as "1500.00". An
                    // initial draw follows directly in parentheses, with no space before it.
                    LoanHeaderText += $"{Component.LoanAmount:0.00}";
                    if (Component.InitialDraw != null)
                    {
                        LoanHeaderText += "(" + Component.InitialDraw.ToString() + ")";
                    }
                    break;
                case (int)LoanHeaderList.IsAutopay:
                    LoanHeaderText += (Component.IsEnrolledInAutoPay
                        ? ZenlariaLocalizer["generic_yes_capitalized"]
                        : ZenlariaLocalizer["generic_no_capitalized"]);
                    break;
            }
            // Values outside the three handled members get only their label. With three entries,
            // count equals the total only after the last one, giving "A: x | B: y | C: z" with no
            // trailing pipe.
            count++;

            if(count != displayDetails.Count)
            {
                LoanHeaderText += " | ";
            }
        }

        // The same text is also kept in LoanHeaderText, which is what the initializer relies on.
        return LoanHeaderText;
    }

    
}
