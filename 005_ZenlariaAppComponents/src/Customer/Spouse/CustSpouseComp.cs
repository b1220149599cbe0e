/*
 * Renders a read-only panel listing the spouse records of the current customer. It draws a
 * localized title, then for every entry a name row and an address row. When an entry carries a
 * nonzero loan id, it adds a row linking to that loan. OnInitializedAsync fills the spouse list
 * from the customer service; until that finishes, or if the service returns null, the list stays
 * empty and only the title is drawn. BuildRenderTree builds the markup by hand, and GetLoanLink
 * supplies the link target.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Shared.Api.Models.Customer;

namespace Zenlaria.App.Components.Customer.Spouse
{
    public class CustSpouseComp : ComponentBase
    {
        [Parameter]
        public CustComp CustComp { get; set; }

        [Inject]
        private ICustomerService CustomerService { get; set; }
        [Inject]
        private IStringLocalizer<Lang> Lang { get; set; }

        /// <summary>
        /// Starts as an empty list so a render that runs before the service calls finish iterates
        /// nothing instead of dereferencing null.
        /// </summary>
        private IEnumerable<CustomerSpouse> CustomerSpouses { get; set; } = new List<CustomerSpouse>();
        private CustomerModel Customer { get; set; } = new CustomerModel();

        protected override async Task OnInitializedAsync()
        {
            // The two service calls run one after the other; the spouse fetch starts only after
            // the customer fetch has returned.
            Customer = await CustomerService.GetCustomer(false);
            IEnumerable<CustomerSpouse> spouses = await CustomerService.GetCustomerSpouses();
            // A null result leaves the empty default in place, so the foreach in BuildRenderTree
            // still has a sequence to walk.
            if (spouses != null)
            {
                CustomerSpouses = spouses;
            }
        }

        /// <summary>
        /// Builds a relative URL by appending the id to a fixed query prefix, e.g. 42 gives
        /// "/classic/loan/action?hid=42". It is called only from the loan row, which is drawn only
        /// when the id is present and nonzero.
        /// </summary>
        private string GetLoanLink(uint? loanId)
        {
            return "/classic/loan/action?hid=" + loanId;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed literals tied to each call's position in this method, not
            // counters. The renderer's diffing uses them to match frames between renders, so when
            // markup is added or moved they must stay unique per call site and ascending.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", "CustSpouseComp");
            builder.AddAttribute(2, "class", "component");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "component-title");
            builder.OpenElement(5, "label");
            builder.AddContent(6, Lang["customer_header_customer_spouse"].Value);
            builder.CloseElement();
            builder.CloseElement();
            // Every iteration reuses the same sequence numbers (7 to 51, plus 52 to 71 for the
            // loan row). This is expected, because the numbers identify the source position, not
            // the spouse entry.
            foreach (CustomerSpouse spouse in CustomerSpouses)
            {
                builder.OpenElement(7, "div");
                builder.AddAttribute(8, "class", "p-2");

                builder.OpenElement(9, "div");
                builder.AddAttribute(10, "class", "component-item");
                builder.AddAttribute(11, "style", "display: grid; grid-template-columns: 1fr 3fr;");
                builder.OpenElement(12, "div");
                builder.AddAttribute(13, "class", "component-piece");
                builder.AddAttribute(14, "style", "border-right: 1px solid var(--accent-4); display:block; grid-column:1;");
                builder.OpenElement(15, "span");
                builder.AddAttribute(16, "style", "font-weight: bold;");
                builder.AddContent(17, Lang["customer_info_name"].Value);
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(18, "\r\n                ");
                builder.OpenElement(19, "div");
                builder.AddAttribute(20, "class", "component-piece");
                builder.AddAttribute(21, "style", "grid-column:2;");
                builder.OpenElement(22, "span");
                builder.AddAttribute(23, "style", "padding-left:.5rem;");
                // The null-conditional access lets a null entry in the list still produce the
                // label cells, with its values evaluating to null.
                builder.AddContent(24, spouse?.FirstName);
                builder.AddContent(25, " ");
                builder.AddContent(26, spouse?.LastName);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(27, "\r\n            ");

                builder.OpenElement(28, "div");
                builder.AddAttribute(29, "class", "component-item");
                builder.AddAttribute(30, "style", "display: grid; grid-template-columns: 1fr 3fr;");
                builder.OpenElement(31, "div");
                builder.AddAttribute(32, "class", "component-piece");
                builder.AddAttribute(33, "style", "border-right: 1px solid var(--accent-4); display:block; grid-column:1;");
                builder.OpenElement(34, "span");
                builder.AddAttribute(35, "style", "font-weight: bold;");
                builder.AddContent(36, Lang["customer_address"].Value);
                builder.CloseElement();
                builder.CloseElement();
                builder.AddMarkupContent(37, "\r\n                ");
                builder.OpenElement(38, "div");
                builder.AddAttribute(39, "class", "component-piece");
                builder.AddAttribute(40, "style", "grid-column:2;");
                builder.OpenElement(41, "div");
                builder.AddAttribute(42, "style", "padding-left:.5rem;");
                builder.AddContent(43, spouse?.Address);
                builder.CloseElement();
                builder.AddMarkupContent(44, "\r\n                    ");
                builder.OpenElement(45, "div");
                builder.AddAttribute(46, "style", "padding-left:.5rem;");
                builder.AddContent(47, spouse?.City);
                builder.AddContent(48, ", ");
                // Produces text shaped like "City, ST 12345"; the comma and space are written even
                // when a part is missing.
                builder.AddContent(49, spouse?.StateAbbreviation);
                builder.AddContent(50, " ");
                builder.AddContent(51, spouse?.PostalCode);
                builder.CloseElement();
                builder.CloseElement();
                builder.CloseElement();

                // The spouse null check must come first because spouse.LoanId is read here without
                // ?.; a null or zero LoanId hides the whole loan row.
                if (spouse != null && spouse.LoanId.HasValue && spouse.LoanId != 0)
                {
                    builder.OpenElement(52, "div");
                    builder.AddAttribute(53, "class", "component-item");
                    builder.AddAttribute(54, "style", "display: grid; grid-template-columns: 1fr 3fr;");
                    builder.OpenElement(55, "div");
                    builder.AddAttribute(56, "class", "component-piece");
                    builder.AddAttribute(57, "style", "border-right: 1px solid var(--accent-4); display:block; grid-column:1;");
                    builder.OpenElement(58, "span");
                    builder.AddAttribute(59, "style", "font-weight: bold;");
                    builder.AddContent(60, Lang["customer_loan_info_loans"].Value);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.AddMarkupContent(61, "\r\n                    ");
                    builder.OpenElement(62, "div");
                    builder.AddAttribute(63, "class", "component-piece");
                    builder.AddAttribute(64, "style", "grid-column:2;");
                    builder.OpenElement(65, "div");
                    builder.AddAttribute(66, "style", "padding-left:.5rem;");
                    builder.OpenElement(67, "a");
                    builder.AddAttribute(68, "href", GetLoanLink(spouse?.LoanId));
                    builder.AddContent(69, Lang["loaninformation_loandid"].Value);
                    builder.AddContent(70, ": ");
                    // The cast to object picks the AddContent overload that renders the boxed id,
                    // so the row reads as the localized label, ": ", then e.g. 42.
                    builder.AddContent(71, (object)spouse?.LoanId);
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();
                }

                // Closes the per-spouse "p-2" wrapper opened at the top of the loop; the final
                // CloseElement after the loop closes the outer component div.
                builder.CloseElement();
            }
            builder.CloseElement();
        }
    }
}
