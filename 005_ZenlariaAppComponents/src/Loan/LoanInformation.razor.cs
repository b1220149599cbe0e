/*
 * Renders a loan-detail panel: a localized title, then, only when Loan is set, two side-by-side
 * tables of label and value rows. The left table holds ID, model, status, dates, store and
 * autopay. The right table holds amounts, APR, first due date and number of payments. Money is
 * formatted as en-US currency, and several nullable values show a literal N/A when missing.
 * Line-of-credit rows appear only when a credit limit exists. APR and payment count are hidden for
 * the OpenEndedCreditEmpty class type. Everything is built straight from the Loan parameter on
 * each render, with no cached state.
 */
using System.Globalization;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.Lms.Api.Enumeration;

namespace Zenlaria.App.Components.Loan
{
    public class LoanInformation : ComponentBase
    {
        /// <summary>
        /// A fixed en-US culture keeps money in US dollar format whatever the server or browser
        /// culture is, so 1234.5 shows as "$1,234.50".
        /// </summary>
        private readonly CultureInfo currencyCulture = CultureInfo.CreateSpecificCulture("en-US");

        [Parameter]
        public Zenlaria.Shared.Api.Models.Loan.Loan Loan { get; set; }

        [Inject]
        private IStringLocalizer<Lang> Localizer { get; set; }

        /// <summary>
        /// Joins number and name with " - ", so store 12 named Main shows as "12 - Main". The
        /// result is empty when there is no Loan.
        /// </summary>
        private string FormattedStoreName => Loan is null ? string.Empty : $"{Loan.StoreNumber} - {Loan.StoreName}";

        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // The outer container and title are always emitted, so a null Loan still shows the
            // localized heading with no table under it.
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "component");

            // Loan Detail Title
            __builder.OpenElement(2, "div");
            __builder.AddAttribute(3, "class", "component-title");
            __builder.OpenElement(4, "label");
            __builder.AddContent(5, (string)Localizer["loaninformation_loandetail"]);
            __builder.CloseElement();
            __builder.CloseElement();

            // Every row below reads Loan members directly, so this one check has to enclose the
            // whole table.
            if (Loan is not null)
            {
                // Table
                __builder.OpenElement(6, "div");
                __builder.AddAttribute(7, "class", "table p-2");
                __builder.AddAttribute(8, "style", "margin-bottom: 0;");

                // Left column
                __builder.OpenElement(9, "div");
                // A row div holds two col divs, and each col holds a table. Each table row is a
                // bold label cell followed by a value cell.
                __builder.AddAttribute(10, "class", "row");
                __builder.OpenElement(11, "div");
                __builder.AddAttribute(12, "class", "col");
                __builder.OpenElement(13, "table");

                // Loan ID
                __builder.OpenElement(14, "tr");
                // Label cells share the fw-bold pe-4 classes. The label text is the localized
                // string with a colon added as separate content.
                __builder.OpenElement(15, "td");
                __builder.AddAttribute(16, "class", "fw-bold pe-4");
                __builder.AddContent(17, (string)Localizer["loaninformation_loandid"]);
                __builder.AddContent(18, ":");
                __builder.CloseElement();

                __builder.AddMarkupContent(19, "\r\n                            ");
                __builder.OpenElement(20, "td");
                __builder.AddContent(21, Loan.PublicLoanId);
                __builder.CloseElement();
                __builder.CloseElement();

                // Loan Model
                __builder.AddMarkupContent(22, "\r\n                        ");
                __builder.OpenElement(23, "tr");
                __builder.OpenElement(24, "td");
                __builder.AddAttribute(25, "class", "fw-bold pe-4");
                __builder.AddContent(26, (string)Localizer["loaninformation_loandmodel"]);
                __builder.AddContent(27, ":");
                __builder.CloseElement();

                __builder.AddMarkupContent(28, "\r\n                            ");
                __builder.OpenElement(29, "td");
                __builder.AddContent(30, Loan.StoreLoanModelName);
                __builder.CloseElement();
                __builder.CloseElement();

                // Status
                __builder.AddMarkupContent(31, "\r\n                        ");
                __builder.OpenElement(32, "tr");
                __builder.OpenElement(33, "td");
                __builder.AddAttribute(34, "class", "fw-bold pe-4");
                __builder.AddContent(35, (string)Localizer["loaninformation_loandstatus"]);
                __builder.AddContent(36, ":");
                __builder.CloseElement();

                __builder.AddMarkupContent(37, "\r\n                            ");
                __builder.OpenElement(38, "td");
                // Status shows the text returned by GetDescription for the status value, not the
                // raw enum name.
                __builder.AddContent(39, Loan.LoanStatus.GetDescription());
                __builder.CloseElement();
                __builder.CloseElement();

                // Origination Date
                __builder.AddMarkupContent(40, "\r\n                        ");
                __builder.OpenElement(41, "tr");
                __builder.OpenElement(42, "td");
                __builder.AddAttribute(43, "class", "fw-bold pe-4");
                __builder.AddContent(44, (string)Localizer["loaninformation_originationdate"]);
                __builder.AddContent(45, ":");
                __builder.CloseElement();

                __builder.AddMarkupContent(46, "\r\n                            ");
                __builder.OpenElement(47, "td");

                // The date is passed as an object, so its text comes from its own ToString under
                // the current culture, unlike the money values pinned to en-US.
                __builder.AddContent(48, Loan.OriginationDate);
                __builder.CloseElement();
                __builder.CloseElement();

                // Funding Date
                if (Loan.FundingDate != null)
                {
                    // The funding row is left out entirely when there is no funding date, rather
                    // than showing N/A. Its sequence numbers stay distinct from the rows around
                    // it, so Blazor can match the row when it appears or disappears between
                    // renders.
                    __builder.OpenElement(49, "tr");

                    __builder.OpenElement(50, "td");
                    __builder.AddAttribute(51, "class", "fw-bold pe-4");
                    __builder.AddContent(52, (string)Localizer["loaninformation_fundingdate"]);
                    __builder.AddContent(53, ":");
                    __builder.CloseElement();

                    __builder.AddMarkupContent(54, "\r\n                                ");
                    __builder.OpenElement(55, "td");

                    __builder.AddContent(56, Loan.FundingDate);
                    __builder.CloseElement();
                    __builder.CloseElement();
                }

                // Store Name
                __builder.OpenElement(57, "tr");

                __builder.OpenElement(58, "td");
                __builder.AddAttribute(59, "class", "fw-bold pe-4");
                __builder.AddContent(60, (string)Localizer["loaninformation_store"]);
                __builder.AddContent(61, ":");
                __builder.CloseElement();

                __builder.AddMarkupContent(62, "\r\n                            ");
                __builder.OpenElement(63, "td");
                // Uses the combined "number - name" text built by FormattedStoreName.
                __builder.AddContent(64, FormattedStoreName);
                __builder.CloseElement();
                __builder.CloseElement();

                // AutoPay
                __builder.AddMarkupContent(65, "\r\n                        ");
                __builder.OpenElement(66, "tr");
                __builder.OpenElement(67, "td");
                __builder.AddAttribute(68, "class", "fw-bold pe-4");
                __builder.AddContent(69, (string)Localizer["loaninformation_enrolledinautopay"]);
                __builder.AddContent(70, ":");
                __builder.CloseElement();

                __builder.AddMarkupContent(71, "\r\n                            ");
                __builder.OpenElement(72, "td");
                // The Yes and No answers come from the localizer, so they follow the resource
                // culture.
                __builder.AddContent(73, Loan.IsEnrolledInAutoPay ? (string)Localizer["generic_yes_capitalized"] : (string)Localizer["generic_no_capitalized"]);
                __builder.CloseElement();
                __builder.CloseElement();

                // Close left column
                __builder.CloseElement();
                // These two closes end the left table and then its col div. They must pair with
                // the opens above, or the right column would nest inside the left one.
                __builder.CloseElement();

                // Right column
                __builder.AddMarkupContent(74, "\r\n                ");
                __builder.OpenElement(75, "div");
                __builder.AddAttribute(76, "class", "col");
                __builder.OpenElement(77, "table");

                // Principal Balance
                __builder.OpenElement(78, "tr");
                __builder.OpenElement(79, "td");
                __builder.AddAttribute(80, "class", "fw-bold pe-4");
                __builder.AddContent(81, (string)Localizer["loaninformation_baseloanamount"]);
                __builder.AddContent(82, ":");
                __builder.CloseElement();

                // A null principal balance renders a literal, unlocalized N/A cell instead of a
                // formatted amount.
                if (Loan?.PrincipalBalance == null)
                {
                    __builder.AddMarkupContent(83, "<td>N/A</td>");
                }
                else
                {
                    __builder.OpenElement(84, "td");
                    __builder.AddContent(85, Loan.PrincipalBalance.Value.ToString("C2", currencyCulture));
                    __builder.CloseElement();
                }

                __builder.CloseElement();

                // Loan Amount
                __builder.AddMarkupContent(86, "\r\n                        ");
                __builder.OpenElement(87, "tr");
                __builder.OpenElement(88, "td");
                __builder.AddAttribute(89, "class", "fw-bold pe-4");
                __builder.AddContent(90, (string)Localizer["loaninformation_totalloanamount"]);
                __builder.AddContent(91, ":");
                __builder.CloseElement();

                __builder.AddMarkupContent(92, "\r\n                            ");
                __builder.OpenElement(93, "td");
                // The loan amount is formatted directly with no N/A fallback, unlike the nullable
                // amounts around it.
                __builder.AddContent(94, Loan.LoanAmount.ToString("C2", currencyCulture));
                __builder.CloseElement();
                __builder.CloseElement();

                // credit limit
                if (Loan.LocCreditLimit != null)
                {
                    // The credit-limit and draw-amount rows are shown together, and only when a
                    // credit limit exists. A draw amount is never shown for a loan without a
                    // limit.
                    __builder.OpenElement(95, "tr");
                    __builder.OpenElement(96, "td");
                    __builder.AddAttribute(97, "class", "fw-bold pe-4");
                    __builder.AddContent(98, (string)Localizer["loaninformation_creditlimit"]);
                    __builder.AddContent(99, ":");
                    __builder.CloseElement();

                    if (Loan?.LocCreditLimit == null)
                    {
                        __builder.AddMarkupContent(100, "<td>N/A</td>");
                    }
                    else
                    {
                        __builder.OpenElement(101, "td");
                        __builder.AddContent(102, Loan.LocCreditLimit.Value.ToString("C2", currencyCulture));
                        __builder.CloseElement();
                    }

                    __builder.CloseElement();

                    __builder.AddMarkupContent(103, "\r\n                            ");
                    __builder.OpenElement(104, "tr");
                    __builder.OpenElement(105, "td");
                    __builder.AddAttribute(106, "class", "fw-bold pe-4");
                    __builder.AddContent(107, (string)Localizer["loaninformation_drawamount"]);
                    __builder.AddContent(108, ":");
                    __builder.CloseElement();

                    // Once the limit exists, a missing draw amount still falls back to an N/A
                    // cell.
                    if (Loan?.LocDrawAmount == null)
                    {
                        __builder.AddMarkupContent(109, "<td>N/A</td>");
                    }
                    else
                    {
                        __builder.OpenElement(110, "td");
                        __builder.AddContent(111, Loan.LocDrawAmount.Value.ToString("C2", currencyCulture));
                        __builder.CloseElement();
                    }

                    __builder.CloseElement();
                }

                // Balance
                __builder.OpenElement(112, "tr");
                __builder.OpenElement(113, "td");
                __builder.AddAttribute(114, "class", "fw-bold pe-4");
                __builder.AddContent(115, (string)Localizer["loaninformation_balance"]);
                __builder.AddContent(116, ":");
                __builder.CloseElement();

                // The balance follows the same pattern: N/A when null, otherwise en-US currency.
                if (Loan?.Balance == null)
                {
                    __builder.AddMarkupContent(117, "<td>N/A</td>");
                }
                else
                {
                    __builder.OpenElement(118, "td");
                    __builder.AddContent(119, Loan.Balance.Value.ToString("C2", currencyCulture));
                    __builder.CloseElement();
                }

                __builder.CloseElement();

                // The APR row is skipped for OpenEndedCreditEmpty loans. For every other class
                // type it is shown, with N/A when APR is null.
                if (Loan?.LoanClassType != LoanClassType.OpenEndedCreditEmpty)
                {
                    // APR
                    __builder.OpenElement(120, "tr");
                    __builder.OpenElement(121, "td");
                    __builder.AddAttribute(122, "class", "fw-bold pe-4");
                    __builder.AddContent(123, (string)Localizer["loaninformation_APR"]);
                    __builder.AddContent(124, ":");
                    __builder.CloseElement();

                    if (Loan?.APR == null)
                    {
                        __builder.AddMarkupContent(125, "<td>N/A</td>");
                    }
                    else
                    {
                        __builder.OpenElement(126, "td");
                        // N3 gives three decimals with en-US separators, then a space and percent
                        // sign are appended, so 24.5 shows as "24.500 %".
                        __builder.AddContent(127, Loan.APR.Value.ToString("N3", currencyCulture));
                        __builder.AddContent(128, " %");
                        __builder.CloseElement();
                    }

                    __builder.CloseElement();
                }

                // First Due Date
                __builder.OpenElement(129, "tr");
                __builder.OpenElement(130, "td");
                __builder.AddAttribute(131, "class", "fw-bold pe-4");
                __builder.AddContent(132, (string)Localizer["loaninformation_firstduedate"]);
                __builder.AddContent(133, ":");
                __builder.CloseElement();

                // A missing first due date shows N/A. Otherwise the date is rendered through its
                // ToString, like the origination date.
                if (Loan?.FirstDueDate == null)
                {
                    __builder.AddMarkupContent(134, "<td>N/A</td>");
                }
                else
                {
                    __builder.OpenElement(135, "td");
                    __builder.AddContent(136, Loan.FirstDueDate);
                    __builder.CloseElement();
                }

                __builder.CloseElement();

                // Payment count uses the same class-type rule as APR, hiding the row for
                // OpenEndedCreditEmpty.
                if (Loan?.LoanClassType != LoanClassType.OpenEndedCreditEmpty)
                {
                    // Number of Payments
                    __builder.OpenElement(137, "tr");

                    __builder.OpenElement(138, "td");
                    __builder.AddAttribute(139, "class", "fw-bold pe-4");
                    __builder.AddContent(140, (string)Localizer["loaninformation_numberofpayments"]);
                    __builder.AddContent(141, ":");
                    __builder.CloseElement();

                    __builder.AddMarkupContent(142, "\r\n                                ");
                    __builder.OpenElement(143, "td");
                    __builder.AddContent(144, Loan?.NumberOfPayments);
                    __builder.CloseElement();
                    __builder.CloseElement();
                }

                // Close right column
                __builder.CloseElement();
                // Closes the right table and its col div, in the reverse order of their opening.
                __builder.CloseElement();

                // Close row and table
                __builder.CloseElement();
                // Closes the row div and then the outer table div, leaving only the component div
                // open.
                __builder.CloseElement();
            }

            // Closes the component div opened first. It runs whether or not Loan was set, so the
            // markup is balanced in both cases.
            __builder.CloseElement();
        }
    }
}
