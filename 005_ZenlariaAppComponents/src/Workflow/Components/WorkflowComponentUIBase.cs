/*
 * Base class for component UIs: subclasses supply index items, and currency uses en-US.
 */
using Microsoft.AspNetCore.Components;
using System.Globalization;

namespace Zenlaria.App.Components.Workflow.Components;

public abstract class WorkflowComponentUIBase : ComponentBase {

    public abstract IWorkflowIndexItem[] ProvideIndexItems();

    /// <summary>
    /// A new culture object is created on each read.
    /// </summary>
    protected CultureInfo CurrencyCulture => CultureInfo.CreateSpecificCulture("en-US");
}
