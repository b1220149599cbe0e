/*
 * Renders a culture drop-down whose selected value is the current culture, with one option per
 * entry in the cultures array. Choosing a different culture hands its name to the JavaScript
 * function blazorCulture.set and then reloads the current page. Rendering, the selection binding
 * and the Culture property form one loop: the select shows Culture, a change writes Culture, and
 * the setter triggers the reload.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System;
using System.Globalization;

namespace Zenlaria.App.Lms.Shared.ResourceFiles
{
    public class LanguageSelect : ComponentBase
    {
        private string nativeName;
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "select");
            __builder.AddAttribute(1, "id", "languageSelection");
            __builder.AddAttribute(2, "class", "select inline w-full");
            __builder.AddAttribute(3, "value", Microsoft.AspNetCore.Components.BindConverter.FormatValue<global::System.Globalization.CultureInfo>(Culture, null));
            // The binder converts the chosen option's value back to a CultureInfo and routes it
            // through the Culture setter.
            __builder.AddAttribute<Microsoft.AspNetCore.Components.ChangeEventArgs>(4, "onchange", Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder<global::System.Globalization.CultureInfo>(this, new Action<CultureInfo>(__value => Culture = __value), Culture, null));
            __builder.SetUpdatesAttributeName("value");
            foreach (CultureInfo culture in cultures)
            {
                // nativeName is a field shared across iterations, so a culture matching neither
                // case would show the previous option's label.
                switch (culture.Name)
                {
                    case "en-US":
                        nativeName = "English (US)";
                        break;
                    case "es-US":
                        nativeName = "Español (US)";
                        break;
                }
                // Sequence numbers stay fixed inside the loop so each option is diffed
                // consistently between renders.
                __builder.OpenElement(5, "option");
                __builder.AddAttribute(6, "value", (object)culture);
                __builder.AddContent(7, nativeName);
                __builder.CloseElement();
            }
            __builder.CloseElement();
        }
        CultureInfo[] cultures = new CultureInfo[]
        {
            new CultureInfo("en-US", false),
            new CultureInfo("es-US", false)
        };

        CultureInfo Culture
        {
            get => CultureInfo.CurrentCulture;

            set
            {
                if (CultureInfo.CurrentCulture != value)
                {
                    ((IJSInProcessRuntime)JSRuntime).InvokeVoid("blazorCulture.set", value.Name);

                    // Passing true forces a full browser reload of the current URI instead of
                    // client-side navigation.
                    NavManager.NavigateTo(NavManager.Uri, true);
                }
            }
        }

        [Inject]
        IJSRuntime JSRuntime { get; set; }

        [Inject]
        NavigationManager NavManager { get; set; }

        public int language = 1;
    }
}
