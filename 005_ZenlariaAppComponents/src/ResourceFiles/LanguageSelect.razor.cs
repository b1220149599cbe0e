/*
 * Renders a native select of the cultures in LocalizationInformation.CulturesInfos, with the
 * current culture as its value. Picking a different culture passes the culture name to the
 * JavaScript function blazorCulture.set and then fully reloads the current URI. Picking the same
 * culture does nothing. The option labels come from a switch on the culture name.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Telerik.Blazor.Components;
using Microsoft.JSInterop;

namespace Zenlaria.App.Components.ResourceFiles
{
    public class LanguageSelect : ComponentBase
    {
        private string nativeName;

        public int language = 1;

        /// <summary>
        /// The getter reads CurrentCulture. The setter acts only when the chosen culture differs
        /// from it.
        /// </summary>
        private System.Globalization.CultureInfo Culture
        {
            get => System.Globalization.CultureInfo.CurrentCulture;
            set
            {
                if (System.Globalization.CultureInfo.CurrentCulture != value)
                {
                    ((IJSInProcessRuntime)JSRuntime).InvokeVoid("blazorCulture.set", value.Name);
                    // forceLoad true makes the browser reload the page instead of routing inside
                    // the running app.
                    NavManager.NavigateTo(NavManager.Uri, true);
                }
            }
        }

        [Inject] private IJSRuntime JSRuntime { get; set; }

        [Inject] private NavigationManager NavManager { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<style>\r\n    option:hover {\r\n        background-color: yellow;\r\n    }\r\n</style>\r\n\r\n");
            builder.OpenElement(1, "select");
            builder.AddAttribute(2, "id", "languageSelection");
            builder.AddAttribute(3, "class", "select inline w-full telerik-blazor k-picker k-picker-solid k-picker-md k-rounded-md language-select");
            builder.AddAttribute(4, "value", BindConverter.FormatValue<System.Globalization.CultureInfo>(Culture, null));
            // The binder converts the selected option's string back into a CultureInfo with
            // BindConverter before the setter runs.
            builder.AddAttribute(5, "onchange", EventCallback.Factory.CreateBinder<System.Globalization.CultureInfo>(this, value => { Culture = value; }, Culture, null));
            builder.SetUpdatesAttributeName("value");

            foreach (System.Globalization.CultureInfo culture in LocalizationInformation.CulturesInfos)
            {
                switch (culture.Name)
                {
                    case "en-US":
                        nativeName = "English (US)";
                        break;
                    case "es-US":
                        nativeName = "Español (US)";
                        break;
                }

                builder.OpenElement(6, "option");
                // A CultureInfo renders as its Name, for example "es-US". This matches the
                // select's formatted value, so the current culture shows as selected.
                builder.AddAttribute(7, "value", culture);
                builder.AddContent(8, nativeName);
                builder.CloseElement();
            }

            builder.CloseElement();
        }
    }
}
