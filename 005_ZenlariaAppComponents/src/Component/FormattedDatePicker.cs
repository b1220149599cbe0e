/*
 * Extends the Telerik date picker with DateFormat and DatePlaceholder parameters, whose values are
 * copied onto the base Format and Placeholder.
 */
using Telerik.Blazor.Components;
using Microsoft.AspNetCore.Components;

namespace Zenlaria.App.Components.Component;

public class FormattedDatePicker<T> : TelerikDatePicker<T>
{

    [Parameter]
    public string DateFormat {

        get { 
            return dateFormat; 
        }
        set {
            // The value is copied only when it changes, so setting the same value again does
            // nothing.
            if (dateFormat != value)
            {
                dateFormat = value;
                Format = dateFormat;
            }
        }
    }

    [Parameter]
    public String DatePlaceholder {
        get {
            return datePlaceholder;
        }
        set {
            if (datePlaceholder != value) {
                this.datePlaceholder = value;
                Placeholder = datePlaceholder;
            }
        }
    }

    protected override void OnInitialized() {
        base.OnInitialized();
        // The defaults are applied here because the setters never run if the parent leaves these
        // parameters unset.
        Format = dateFormat;
        Placeholder = datePlaceholder;
    }

    private string dateFormat = "MM/dd/yyyy";
    private String datePlaceholder = "MM/DD/YYYY";

}
