/*
 * Marks the shared layout as hosting a Blazor page and sets Display while the layout's loader is
 * shown.
 */
using Microsoft.AspNetCore.Components;


namespace Zenlaria.App.Lms.Pages.Reports;

[Route("/reports/")]
[Route("/reports/all")]
[Route("/reports/{ReportTypeId:int}")]
public partial class Default
{
    private bool Display { get; set; }
    [Parameter] public int? ReportTypeId { get; set; }
    [CascadingParameter] private Shared.MainLayout Layout { get; set; }

    protected override void OnInitialized()
    {
        Layout.ShowLoader();
        base.OnInitialized();
        try
        {
            Layout.IsBlazorPage = true;
            Display = true;
        }
        finally
        {
            // In the finally block, the loader is cleared even if the layout update throws.
            Layout.ClearLoader();
        }
    }
}
