/*
 * Renders one screening match as a card: a title with name, SDN number and score, then rows for
 * birth dates, aliases, a note picker with a whitelist checkbox, and addresses. BuildRenderTree
 * draws nothing until OnInitializedAsync has set isInitialized, then calls each Render helper with
 * its own region sequence number, and every helper draws its row label through RenderLabel. The
 * note dropdown and the checkbox write their values straight into the object passed in as Entry,
 * so whoever holds that object sees the user's choices. Addresses are turned into escaped HTML by
 * GetHtmlAddress before they are added to the tree.
 */
using System.Linq.Expressions;
using System.Net;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Shared.Api.Models.Ofac;
using Zenlaria.Shared.Api.Models.System;

namespace Zenlaria.App.Components.Ofac
{
    public class OfacMatch : ComponentBase
    {
        /// <summary>
        /// Written as a bare attribute on every element this component opens and inside each raw
        /// markup div, so styles scoped to that attribute apply to all of them.
        /// </summary>
        private const string CssScope = "b-xann5mg3sj";

        /// <summary>
        /// Stays false until OnInitializedAsync runs, and BuildRenderTree draws nothing while it is
        /// false.
        /// </summary>
        private bool isInitialized = false;

        
        /// <summary>
        /// Must be set before rendering: every Render helper reads it and its BirthDates, AKA and
        /// Addresses lists directly. Its Note and AddToWhitelist properties are written back by the
        /// inputs.
        /// </summary>
        [Parameter]
        public OfacEntry Entry { get; set; }
        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }
        public uint? SelectedNoteId { get; set; }
        /// <summary>
        /// Feeds the note dropdown; the empty-array default means the dropdown gets an empty list
        /// rather than null when the parent passes nothing.
        /// </summary>
        [Parameter]
        public OptionItem[] WhitelistReasons { get; set; } = [];
        [Inject]
        private IWorkflowProvider workflowProvider { get; set; }

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();

            isInitialized = true;
        }

        /// <summary>
        /// Builds the HTML for Entry.Addresses[index]; index must be below Addresses.Count, which
        /// both callers check. Non-empty street lines come first, then one line joining city, state
        /// and postal code, then the country. For example Address1 "1 Main St", City "Springfield",
        /// StateOrProvince "IL", PostalCode "62701", Country "US" gives "1 Main St&lt;br
        /// /&gt;Springfield, IL 62701&lt;br /&gt;US". An address with no filled parts returns an
        /// empty MarkupString.
        /// </summary>
        private MarkupString GetHtmlAddress(int index)
        {
            MarkupString address = (MarkupString)string.Empty;

            var addresses = new List<string>();

            if (!string.IsNullOrEmpty(Entry.Addresses[index].Address1))
            {
                addresses.Add(Entry.Addresses[index].Address1 ?? "");
            }

            if (!string.IsNullOrEmpty(Entry.Addresses[index].Address2))
            {
                addresses.Add(Entry.Addresses[index].Address2 ?? "");
            }

            if (!string.IsNullOrEmpty(Entry.Addresses[index].Address3))
            {
                addresses.Add(Entry.Addresses[index].Address3 ?? "");
            }

            // Collects the city line: a comma goes before the state and a space before the postal
            // code only when something precedes them, so an empty City with PostalCode "62701"
            // gives just "62701".
            string address3 = string.Empty;

            if (!string.IsNullOrEmpty(Entry.Addresses[index].City))
            {
                address3 += Entry.Addresses[index].City;
            }

            if (!string.IsNullOrEmpty(Entry.Addresses[index].StateOrProvince))
            {
                if (string.IsNullOrEmpty(address3))
                {
                    address3 += Entry.Addresses[index].StateOrProvince;
                }
                else
                {
                    address3 += ", " + Entry.Addresses[index].StateOrProvince;
                }
            }

            if (!string.IsNullOrEmpty(Entry.Addresses[index].PostalCode))
            {
                if (string.IsNullOrEmpty(address3))
                {
                    address3 += Entry.Addresses[index].PostalCode;
                }
                else
                {
                    address3 += " " + Entry.Addresses[index].PostalCode;
                }
            }

            if (!string.IsNullOrEmpty(address3))
            {
                addresses.Add(address3);
            }

            if (!string.IsNullOrEmpty(Entry.Addresses[index].Country))
            {
                addresses.Add(Entry.Addresses[index].Country ?? "");
            }

            if (addresses.Count > 0)
            {
                // Each part is HTML-encoded before joining, so only the <br /> separators reach
                // the page as raw markup.
                address = (MarkupString)String.Join("<br />", addresses.Select(a => WebUtility.HtmlEncode(a)));

            }
            return address;
        }

        /// <summary>
        /// Sequence numbers 3 and 7 to 10 go to helpers that each open a region, so their internal
        /// numbering, which restarts at 0, does not clash with the numbers used here.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            if (!isInitialized)
            {
                return;
            }

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "ofac-entry component");
            builder.AddAttribute(2, CssScope);

            RenderTitle(builder, 3);

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "ofac-entry-content");
            builder.AddAttribute(6, CssScope);

            RenderBirthDates(builder, 7);
            RenderAliases(builder, 8);
            RenderWhitelistInputs(builder, 9);
            RenderAddresses(builder, 10);

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Shows "Lastname, Firstname", then "SDN# " with the id, then "Score " with the score
        /// followed by a percent sign.
        /// </summary>
        private void RenderTitle(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component-title");
            builder.AddAttribute(2, CssScope);

            builder.OpenElement(3, "span");
            builder.AddAttribute(4, "class", "ofac-entry-name");
            builder.AddAttribute(5, CssScope);
            builder.AddContent(6, Entry.Lastname);
            builder.AddContent(7, ", ");
            builder.AddContent(8, Entry.Firstname);
            builder.CloseElement();

            builder.OpenElement(9, "span");
            builder.AddAttribute(10, "class", "ofac-entry-sdn-entry");
            builder.AddAttribute(11, CssScope);
            builder.AddContent(12, "SDN# ");
            builder.AddContent(13, Entry.SdnEntryId);
            builder.CloseElement();

            builder.OpenElement(14, "span");
            builder.AddAttribute(15, "class", "ofac-entry-score");
            builder.AddAttribute(16, CssScope);
            builder.AddContent(17, "Score ");
            builder.AddContent(18, Entry.Score);
            builder.AddContent(19, "%");
            builder.CloseElement();

            builder.CloseElement();

            builder.CloseRegion();
        }

        /// <summary>
        /// Puts the first birth date beside the label; with an empty list the value div is left
        /// empty. Each later date adds an empty div in the label's place followed by a div holding
        /// the date, so 3 dates give the labelled row plus two such pairs.
        /// </summary>
        private void RenderBirthDates(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component-item");
            builder.AddAttribute(2, CssScope);

            RenderLabel(builder, 3, "ofac_match_birthdate");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, CssScope);
            if (Entry.BirthDates.Count > 0)
            {
                builder.OpenElement(6, "span");
                builder.AddAttribute(7, CssScope);
                builder.AddContent(8, Entry.BirthDates.First());
                builder.CloseElement();
            }
            builder.CloseElement();

            // Starts at 1 because the first date is already in the labelled row.
            for (int i = 1; i < Entry.BirthDates.Count; i++)
            {
                builder.AddMarkupContent(9, $"<div {CssScope}></div>");
                builder.OpenElement(10, "div");
                builder.AddAttribute(11, CssScope);
                builder.OpenElement(12, "span");
                builder.AddAttribute(13, CssScope);
                builder.AddContent(14, Entry.BirthDates[i]);
                builder.CloseElement();
                builder.CloseElement();
            }

            builder.CloseElement();

            builder.CloseRegion();
        }

        /// <summary>
        /// Same row layout as the birth dates, with each alias written as "Lastname, Firstname";
        /// the first alias sits in a span, later ones go directly into their div.
        /// </summary>
        private void RenderAliases(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component-item");
            builder.AddAttribute(2, CssScope);

            RenderLabel(builder, 3, "ofac_match_aka");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, CssScope);
            if (Entry.AKA.Count > 0)
            {
                var firstAka = Entry.AKA.First();
                builder.OpenElement(6, "span");
                builder.AddAttribute(7, CssScope);
                builder.AddContent(8, firstAka.Lastname);
                builder.AddContent(9, ", ");
                builder.AddContent(10, firstAka.Firstname);
                builder.CloseElement();
            }
            builder.CloseElement();

            for (int i = 1; i < Entry.AKA.Count; i++)
            {
                builder.AddMarkupContent(11, $"<div {CssScope}></div>");
                builder.OpenElement(12, "div");
                builder.AddAttribute(13, CssScope);
                builder.AddContent(14, Entry.AKA[i].Lastname);
                builder.AddContent(15, ", ");
                builder.AddContent(16, Entry.AKA[i].Firstname);
                builder.CloseElement();
            }

            builder.CloseElement();

            builder.CloseRegion();
        }

        /// <summary>
        /// Draws the note dropdown and the whitelist checkbox, both bound two-way to Entry.
        /// TextField and ValueField are both "Item", so the text shown for a reason is also the
        /// string stored in Entry.Note.
        /// </summary>
        private void RenderWhitelistInputs(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component-item");
            builder.AddAttribute(2, CssScope);

            RenderLabel(builder, 3, "generic_note");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, CssScope);
            builder.OpenComponent<TelerikDropDownList<OptionItem, string>>(6);
            builder.AddComponentParameter(7, "Data", WhitelistReasons);
            builder.AddComponentParameter(8, "Id", "note");
            builder.AddComponentParameter(9, "TextField", "Item");
            builder.AddComponentParameter(10, "ValueField", "Item");
            builder.AddComponentParameter(11, "Value", Entry.Note);
            // ValueChanged writes the pick into Entry.Note, and ValueExpression points at that
            // same property, which the dropdown uses to identify the bound field.
            builder.AddComponentParameter(12, "ValueChanged", EventCallback.Factory.Create<string>(this, value => Entry.Note = value));
            builder.AddComponentParameter(13, "ValueExpression", (Expression<Func<string>>)(() => Entry.Note));
            builder.AddComponentParameter(14, "DropDownListSettings", (RenderFragment)(settings =>
            {
                settings.OpenComponent<DropDownListPopupSettings>(0);
                settings.AddComponentParameter(1, "Height", "auto");
                settings.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            // Two filler divs, each holding a non-breaking space, sit between the dropdown row and
            // the checkbox label.
            builder.AddMarkupContent(15, $"<div {CssScope}>&nbsp;</div>");
            builder.AddMarkupContent(16, $"<div {CssScope}>&nbsp;</div>");

            RenderLabel(builder, 17, "ofac_match_add_to_whitelist");

            builder.OpenElement(18, "div");
            builder.AddAttribute(19, CssScope);
            builder.OpenComponent<TelerikCheckBox<bool>>(20);
            builder.AddComponentParameter(21, "Value", Entry.AddToWhitelist);
            // Writes Entry.AddToWhitelist, the flag SaveWhitelist in the whitelist component
            // filters on to decide which entries are sent.
            builder.AddComponentParameter(22, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => Entry.AddToWhitelist = value));
            builder.AddComponentParameter(23, "ValueExpression", (Expression<Func<bool>>)(() => Entry.AddToWhitelist));
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();

            builder.CloseRegion();
        }

        /// <summary>
        /// Same row layout as the other lists; each address goes through GetHtmlAddress, and
        /// because it is a MarkupString, AddContent inserts it as markup rather than text.
        /// </summary>
        private void RenderAddresses(RenderTreeBuilder builder, int sequence)
        {
            builder.OpenRegion(sequence);

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "component-item");
            builder.AddAttribute(2, CssScope);

            RenderLabel(builder, 3, "ofac_match_address");

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, CssScope);
            if (Entry.Addresses.Count > 0)
            {
                builder.AddContent(6, GetHtmlAddress(0));
            }
            builder.CloseElement();

            for (int i = 1; i < Entry.Addresses.Count; i++)
            {
                builder.AddMarkupContent(7, $"<div {CssScope}></div>");
                builder.OpenElement(8, "div");
                builder.AddAttribute(9, CssScope);
                builder.AddContent(10, GetHtmlAddress(i));
                builder.CloseElement();
            }

            builder.CloseElement();

            builder.CloseRegion();
        }

        /// <summary>
        /// Draws the localized text for key inside a label span; the region keeps these sequence
        /// numbers apart from the caller's, so the helper can be called at any position.
        /// </summary>
        private void RenderLabel(RenderTreeBuilder builder, int sequence, string key)
        {
            builder.OpenRegion(sequence);

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, CssScope);
            builder.OpenElement(2, "span");
            builder.AddAttribute(3, "class", "label");
            builder.AddAttribute(4, CssScope);
            builder.AddContent(5, Lang[key].Value);
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseRegion();
        }
    }
}
