/*
 * Shows the ZenlariaLoader component above a centered, bold message area, after first emitting a
 * style block that makes the page body background transparent. The message span is rendered only
 * when LoadingMessage is not null, so an empty string still produces an empty span.
 */
using Microsoft.AspNetCore.Components;
using Zenlaria.App.Components.Navigation;

namespace Zenlaria.App.Components.Messaging
{
    public class ZenlariaLoaderComp : ComponentBase
    {
        /// <summary>
        /// The raw markup is inserted as is. Because it targets body, it changes the whole page's
        /// background for as long as this component is on the page.
        /// </summary>
        private const string STYLE = "<style>\r\n\tbody {\r\n\t\tbackground-color: transparent\r\n\t}\r\n</style>\r\n\r\n\t";

        [Parameter]
        public string LoadingMessage { get; set; }

        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.AddMarkupContent(0, STYLE);
            __builder.OpenComponent<ZenlariaLoader>(1);
            __builder.CloseComponent();
            __builder.AddMarkupContent(2, "\r\n\t");
            __builder.OpenElement(3, "div");
            // The styled div is always emitted, so spacing below the loader stays the same with or
            // without a message.
            __builder.AddAttribute(4, "style", "\r\n\t\t\t\ttext-align: center;\r\n\t\t\t\tcolor: black;\r\n\t\t\t\tfont-weight : bold;\r\n\t\t\t\tmargin-top: 1rem;\r\n\t\t\t\t");
            
            if (LoadingMessage != null)
            {
                __builder.OpenElement(5, "span");
                __builder.AddContent(6, LoadingMessage);
                __builder.CloseElement();
            }
            
            __builder.CloseElement();

        }
    }
}
