/*
 * Loads the screening matches for CustomerId with whitelisted ones excluded, along with the list
 * of whitelist reasons, and shows one OfacMatch per match with a save button beneath.
 * OnInitializedAsync fills SearchResponse and WhitelistReasons, then sets isInitialized so
 * BuildRenderTree starts drawing. Each OfacMatch is given the match object itself, so choices made
 * there land on the entries that SaveWhitelist later filters by AddToWhitelist and sends to the
 * provider. OnWhitelisted is raised with true only when the provider reports at least one added
 * entry.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.Ofac;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Components.Ofac
{
    public class Whitelist : ComponentBase
    {
        private const string CssScope = "b-9jo4ae8gg8";

        private bool isInitialized = false;


        private OptionItem[] WhitelistReasons { get; set; } = [];
        [Inject]
        private IStringLocalizer<Lang> ZenlariaLocalizer { get; set; }
        [Inject]
        private IOfacProvider OfacProvider { get; set; }
        [Inject]
        private ISystemProvider SystemProvider { get; set; }
        [Parameter]
        public uint CustomerId { get; set; }
        private OfacSearchResponse SearchResponse { get; set; }
        [Parameter]
        public EventCallback<bool> OnWhitelisted { get; set; }

        /// <summary>
        /// Either load is skipped when its provider is null, leaving SearchResponse null or
        /// WhitelistReasons empty. The tokens passed are never cancelled, so the calls are not cut
        /// short.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();

            if (OfacProvider != null)
            {
                var searchResponse = await OfacProvider.Search(new OfacSearchRequest
                {
                    CustomerId = CustomerId,
                    ExcludeWhitelist = true

                }, cancellationToken: new CancellationToken(false));

                SearchResponse = searchResponse;
            }

            if (SystemProvider != null)
            {
                WhitelistReasons = await SystemProvider.GetOptionItems(OptionClass.OFACWhitelistReasons, cancellation: new CancellationToken(false));
            }

            isInitialized = true;
        }

        /// <summary>
        /// Sends only matches ticked for whitelisting; with no response, no provider or no ticked
        /// entries it makes no call and raises nothing. For example, 3 matches with 2 ticked send a
        /// request holding those 2 entries, and the callback fires if the response lists any entry.
        /// </summary>
        private async Task SaveWhitelist()
        {
            var entries = new List<OfacEntry>();

            if (SearchResponse != null)
            {
                entries = SearchResponse.Matches.Where(m => m.AddToWhitelist).ToList();
            }

            if (OfacProvider != null && entries.Count > 0)
            {
                var whitelistResponse = await OfacProvider.AddWhitelist(new AddOfacWhitelistRequest
                {
                    CustomerId = CustomerId,
                    Entries = entries

                }, cancellationToken: new CancellationToken(false));

                if (whitelistResponse.Entries.Count > 0)
                {
                    await OnWhitelisted.InvokeAsync(true);
                }
            }
        }

        /// <summary>
        /// With SearchResponse null only the empty container is drawn; with zero matches a fixed
        /// message replaces the cards and the button.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!isInitialized)
            {
                return;
            }

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "whitelist-container");
            builder.AddAttribute(2, CssScope);

            if (SearchResponse != null)
            {
                if (SearchResponse.Matches.Count == 0)
                {
                    builder.AddMarkupContent(3, $"<div class=\"ofac-whitelist-no-results\" {CssScope}>No OFAC matches were found for this customer.</div>");
                }
                else
                {
                    // Matches flagged isWhitelisted get no card; the button is drawn whenever the
                    // list is non-empty, even if every match is skipped.
                    foreach (var match in SearchResponse.Matches)
                    {
                        if (match.isWhitelisted)
                        {
                            continue;
                        }

                        builder.OpenComponent<OfacMatch>(4);
                        builder.AddComponentParameter(5, "Entry", match);
                        builder.AddComponentParameter(6, "WhitelistReasons", WhitelistReasons);
                        builder.CloseComponent();
                    }

                    builder.OpenComponent<TelerikButton>(7);
                    builder.AddComponentParameter(8, "ButtonType", ButtonType.Submit);
                    builder.AddComponentParameter(9, "ThemeColor", "primary");
                    builder.AddComponentParameter(10, "Class", "btn btn-action btn-primary");
                    // Clicking runs SaveWhitelist; creating the callback with this as receiver
                    // makes this component re-render after the handler completes.
                    builder.AddComponentParameter(11, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveWhitelist));
                    builder.AddComponentParameter(12, "ChildContent", (RenderFragment)(content =>
                    {
                        content.AddContent(0, ZenlariaLocalizer["generic_save_label"].Value);
                    }));
                    builder.CloseComponent();
                }
            }

            builder.CloseElement();
        }
    }
}
